/*
 * Holds the polling address and loop current mode of a device and mirrors each change to it. Both
 * setters send the pair together through SetPollingAddress, so changing one resends the stored
 * value of the other. The device is written only when a hart has been attached with SetHart and is
 * not in emulation; otherwise just the local field changes.
 */
namespace Velledex.EA.Communication
{
    using Velledex.EA.Entities;
    using Velledex.EA.HartProtocol;

    public class DeviceSettings
    {
        private byte pollingAddress;
        private ModeSelect loopMode;
        private IHart3051Smv hart;

        public byte PollingAddress
        {
            get
            {
                return this.pollingAddress;
            }

            set
            {
                if (this.PollingAddress != value)
                {
                    // The device call comes before the field update, so if it throws, the stored
                    // address keeps its old value.
                    if ((object)this.hart != null && !this.hart.Emulation)
                    {
                        this.hart.SetPollingAddress(value, this.LoopCurrentMode);
                    }

                    this.pollingAddress = value;
                }
            }
        }

        public ModeSelect LoopCurrentMode
        {
            get
            {
                return this.loopMode;
            }

            set
            {
                if (this.LoopCurrentMode != value)
                {
                    if ((object)this.hart != null && !this.hart.Emulation)
                    {
                        this.hart.SetPollingAddress(this.PollingAddress, value);
                    }

                    this.loopMode = value;
                }
            }
        }

        /// <summary>
        /// The set hart.
        /// </summary>
        /// <param name="commonHart">
        /// The 3051SMV hart.
        /// </param>
        internal void SetHart(IHart3051Smv commonHart)
        {
            this.hart = commonHart;
        }

        public override int GetHashCode()
        {
            // Example: address 3 and mode value 2 give 6, and any address with a mode whose value
            // is 0 gives 0.
            return this.pollingAddress * (int)this.loopMode;
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }

            if (obj == null)
            {
                return false;
            }

            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            var settings = (DeviceSettings)obj;
            return settings.PollingAddress == this.PollingAddress && settings.LoopCurrentMode == this.LoopCurrentMode;
        }
    }
}
