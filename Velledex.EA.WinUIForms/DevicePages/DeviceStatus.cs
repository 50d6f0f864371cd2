using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// The status a device page shows in its status picture. Failed outranks Maintenance, which
    /// outranks Advisory; OffLine while no device is connected.
    /// </summary>
    public enum DeviceStatus
    {
        /// <summary>
        /// No device connected.
        /// </summary>
        OffLine,

        /// <summary>
        /// No status bit set.
        /// </summary>
        Good,

        /// <summary>
        /// An advisory bit is set.
        /// </summary>
        Advisory,

        /// <summary>
        /// A maintenance bit is set.
        /// </summary>
        Maintenance,

        /// <summary>
        /// A failure bit is set.
        /// </summary>
        Failed
    }
}

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Bits of the field device status byte that the load and send forms test after talking to the
    /// device.
    /// </summary>
    public static class DeviceStatus
    {
        /// <summary>
        /// The transmitter reports a malfunction.
        /// </summary>
        public const StatusCodes FaultyTransmitter = StatusCodes.FieldDeviceMalfunction;

        /// <summary>
        /// The flow computation reports a failure through the additional status.
        /// </summary>
        public const StatusCodes FlowComputingFailure = StatusCodes.MoreDevStatusAvailable;

        /// <summary>
        /// The non-volatile memory reports a failure through the additional status.
        /// </summary>
        public const StatusCodes NonVolatileMemoryFailure = StatusCodes.MoreDevStatusAvailable;
    }
}
