/*
 * Holds four variable assignment codes in fixed positions, starting as process temperature,
 * primary, secondary and tertiary. When built with an owner, each indexer write passes the whole
 * collection to the owner's SetVariableAssignments. The parameterless constructor sets no owner,
 * so writes stay local.
 */
namespace Velledex.EA.Communication
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using Velledex.EA.Entities;

    public class VariableAssignmentsCollection : ReadOnlyCollection<DeviceVariableCode>
    {
        private readonly Smv3051HartDeviceLogic devLog;
        private bool updateDevice;

        public VariableAssignmentsCollection() : base(new List<DeviceVariableCode>())
        {
            this.Items.Add(DeviceVariableCode.ProcessTempertaure);
            this.Items.Add(DeviceVariableCode.PrimaryValue);
            this.Items.Add(DeviceVariableCode.SecondaryValue);
            this.Items.Add(DeviceVariableCode.TertiaryValue);
        }

        public VariableAssignmentsCollection(Smv3051HartDeviceLogic owner) : base(new List<DeviceVariableCode>())
        {
            this.devLog = owner;
            this.Items.Add(DeviceVariableCode.ProcessTempertaure);
            this.Items.Add(DeviceVariableCode.PrimaryValue);
            this.Items.Add(DeviceVariableCode.SecondaryValue);
            this.Items.Add(DeviceVariableCode.TertiaryValue);
            this.updateDevice = true;
        }

        public new DeviceVariableCode this[int index]
        {
            get
            {
                return this.Items[index];
            }

            set
            {
                // The entry is stored before the owner is called, so the collection it receives
                // already holds the new value. With no equality check, every assignment triggers a
                // call.
                this.Items[index] = value;

                if (this.devLog != null && this.UpdateDevice)
                {
                    this.devLog.SetVariableAssignments(this);
                }
            }
        }

        /// <summary>
        /// Setting this to false lets code in the assembly change entries without a device call for
        /// each assignment.
        /// </summary>
        internal bool UpdateDevice
        {
            get
            {
                return this.updateDevice;
            }

            set
            {
                this.updateDevice = value;
            }
        }
    }
}
