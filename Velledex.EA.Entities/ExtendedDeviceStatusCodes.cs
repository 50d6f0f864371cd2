using System;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART extended device status byte (command 48 and command 9).
    /// </summary>
    [Flags]
    public enum ExtendedDeviceStatusCodes : byte
    {
        /// <summary>
        /// Maintenance required.
        /// </summary>
        StatusMaintenanceRequired = 0x01,

        /// <summary>
        /// Device variable alert.
        /// </summary>
        StatusDeviceVariableAlert = 0x02
    }
}
