namespace Velledex.EA.Entities
{
    /// <summary>
    /// A base class for all devices.  It has a name so that a device with different configurations can be
    /// present in the system as distinct entities. Typical usage is to wire the events exposed by DeviceProperty
    /// for generic GUI's such as PropertyGrid or ListView, an event based architecture adaptable to multiple
    /// implementations like serial, network or Winform.
    /// </summary>
    /// <see cref="Velledex.EA.Entities.Device3051SMV"/> For an example of Devices and DeviceProperties
    public abstract class Device
    {
        /// <summary>
        /// Shared by configurations of the same device so that each can be shown as a distinct
        /// entity.
        /// </summary>
        private string name;

        /// <summary>
        /// Constructor
        /// </summary>
        protected Device()
        {
            // Every device starts with this name until the Name setter is called. The setter
            // accepts any value, including null.
            this.name = "Generic Device";
        }

        /// <summary>
        /// Gets or sets the name of the device
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }
    }
}
