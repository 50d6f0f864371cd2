using System;

namespace Velledex.EA.HartProtocol
{
    /// <summary>
    /// The driver under HartModem: HartDriver reaches the modem through AmsHartDriverInterface.dll,
    /// OpcHartDriver sends the same frames through the AMS OPC server.
    /// </summary>
    internal interface IHartDriver : IDisposable
    {
        DeviceDriverApiReturnCodes HartOpen(string portName);

        DeviceDriverApiReturnCodes HartConfigure(bool primaryMaster, ushort requestPreambleSize);

        DeviceDriverApiReturnCodes HartWrite(ref NativeMethods.HartMessage hartMessage);

        DeviceDriverApiReturnCodes HartRead(ref NativeMethods.HartMessage hartMessage);

        DeviceDriverApiReturnCodes HartClose();
    }
}
