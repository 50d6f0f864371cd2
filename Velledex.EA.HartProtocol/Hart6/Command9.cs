/*
 * Builds a command 9 request that carries one data byte per requested device variable code. The
 * constructor also prepares a read-only list of views over Response, one per code, in the order
 * the codes were given. Each view reads its eight-byte slot only when one of its properties is
 * accessed.
 */
using System.Collections.Generic;
using Velledex.EA.HartProtocol.Common;
using System.Collections.ObjectModel;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #9. Read device variables with status
    /// </summary>
    public class Command9 : BaseProtocolCommand
    {
        /// <summary>
        /// Creates Command9 instance and constructs request.
        /// </summary>
        /// <param name="deviceVariableCodes">List of device variables to read.</param>
        public Command9(IList<byte> deviceVariableCodes)
        {
            // The data length equals the number of codes, and the codes are copied in order
            // starting at request index 8.
            Request = HartHelper.CreateRequest(9, (byte)deviceVariableCodes.Count);
            for (int i = 0; i < deviceVariableCodes.Count; ++i)
            {
                Request[8 + i] = deviceVariableCodes[i];
            }
            
            DeviceVariableWithStatus[] dvs = new DeviceVariableWithStatus[deviceVariableCodes.Count];
            for (int i = 0; i < dvs.Length; ++i)
            {
                // Slots are eight bytes wide and start after the extended status byte at 10, so
                // the entry with i = 2 begins at 27.
                dvs[i] = new DeviceVariableWithStatus(Response, 11 + i * 8);
            }

            DeviceVariables = new ReadOnlyCollection<DeviceVariableWithStatus>(dvs);
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        public byte ExtendedDeviceStatus { get { return Response[10]; } }

        public IList<DeviceVariableWithStatus> DeviceVariables { get; private set; }

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
