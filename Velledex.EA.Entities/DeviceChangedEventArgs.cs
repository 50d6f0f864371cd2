namespace Velledex.EA.Entities
{
    using System;

    /// <summary>
    /// An argument representing a change in the device
    /// </summary>
    public class DeviceChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the property passed to the constructor; it can be null, because the constructor
        /// does not check its argument.
        /// </summary>
        private readonly IDeviceProperty deviceProperty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dp">the device property that was changed</param>
        public DeviceChangedEventArgs(IDeviceProperty dp)
        {
            // Only the reference is kept, so handlers see the live property and its current value,
            // not a snapshot taken when the event was raised.
            deviceProperty = dp;
        }

        /// <summary>
        /// Retrieves the property that was changed (that caused the <see cref="Device"/> to
        /// change).
        /// </summary>
        public IDeviceProperty IDeviceProperty
        {
            get
            {
                return deviceProperty;
            }
        }
    }
}
