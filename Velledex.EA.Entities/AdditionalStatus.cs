namespace Velledex.EA.Entities
{
    /// <summary>
    /// The additional transmitter status (command 48).
    /// </summary>
    public class AdditionalStatus
    {
        /// <summary>
        /// The field device status and the field device status word come with the reply; the pages
        /// read only the detailed and the extended status.
        /// </summary>
        public AdditionalStatus(StatusCodes status, DetailedStatus detailedStatus,
            ExtendedDeviceStatusCodes extendedStatus, short fieldDeviceStatus)
        {
            DeviceDetailedStatus = detailedStatus;
            ExtendedStatus = extendedStatus;
        }

        /// <summary>
        /// The device-specific status bits.
        /// </summary>
        public DetailedStatus DeviceDetailedStatus { get; private set; }

        /// <summary>
        /// The extended device status byte.
        /// </summary>
        public ExtendedDeviceStatusCodes ExtendedStatus { get; private set; }
    }
}
