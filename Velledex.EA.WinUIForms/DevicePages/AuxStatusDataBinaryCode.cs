using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// Bits of the device's auxiliary status data that the status pages test.
    /// </summary>
    public static class AuxStatusDataBinaryCode
    {
        /// <summary>
        /// The process temperature sensor reports an error.
        /// </summary>
        public const StatusOptions SENSOR_FAILURE = StatusOptions.TemperatureSensorError;
    }
}
