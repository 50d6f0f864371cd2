/*
 * Holds four device variable codes in fixed positions, starting as process temperature, primary,
 * secondary and tertiary. When one entry changes, the full set is written through
 * SetBurstDeviceVariables. The new indexer hides the read-only base indexer, so writes work only
 * through a DeviceVariableCollection reference.
 */
namespace Velledex.EA.Communication
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using Velledex.EA.Entities;
    using Velledex.EA.HartProtocol;

    public class DeviceVariableCollection : ReadOnlyCollection<DeviceVariableCode>
    {
        private IHart3051Smv hart;

        public DeviceVariableCollection() : base(new List<DeviceVariableCode>())
        {
            this.Items.Add(DeviceVariableCode.ProcessTempertaure);
            this.Items.Add(DeviceVariableCode.PrimaryValue);
            this.Items.Add(DeviceVariableCode.SecondaryValue);
            this.Items.Add(DeviceVariableCode.TertiaryValue);
        }

        public new DeviceVariableCode this[int index]
        {
            get
            {
                return this.Items[index];
            }

            set
            {
                if (this.Items[index] != value)
                {
                    if ((object)this.hart != null && !this.hart.Emulation)
                    {
                        // The array is sized for the four entries added in the constructor.
                        // Example: setting index 2 to X sends ProcessTempertaure, PrimaryValue, X,
                        // TertiaryValue while the list still holds the old value.
                        var currentValues = new DeviceVariableCode[4];
                        this.Items.CopyTo(currentValues, 0);
                        currentValues[index] = value;
                        this.hart.SetBurstDeviceVariables(currentValues);
                    }

                    this.Items[index] = value;
                }
            }
        }

        internal void SetHart(IHart3051Smv commonHart)
        {
            this.hart = commonHart;
        }
    }
}
