/*
 * Holds a unit plus lower and upper range values, optionally tied to device logic that writes
 * range edits to the device. When a value changes and the connection is not NotConnected, a setter
 * checks the connection and rereads device information. It then sends the unit, the new value and
 * the other stored bound through SetPrimaryVariableRangeValues, and stores the field last.
 */
namespace Velledex.EA.Communication
{
    using Velledex.EA.Entities;

    public class RangeValues
    {
        private float minimum;
        private float maximum;
        private Smv3051HartDeviceLogic device;
        private UnitsCode unit;

        /// <summary>
        /// Initializes a new instance of the <see cref="RangeValues"/> class.
        /// </summary>
        public RangeValues()
        {
            this.unit = default(UnitsCode); // This should already be initialised to this, but we want an explicit assignment
        }

        public RangeValues(UnitsCode units, float minimumValue, float maximumValue)
        {
            this.unit = units;
            this.minimum = minimumValue;
            this.maximum = maximumValue;
        }

        /// <summary>
        /// Only the logic is set here; the unit and both bounds stay at their defaults until
        /// SetUnits and the property setters change them.
        /// </summary>
        internal RangeValues(Smv3051HartDeviceLogic deviceLogic)
        {
            this.Logic = deviceLogic;
        }

        public float MinimumValue
        {
            get
            {
                return this.minimum;
            }

            set
            {
                if (this.MinimumValue != value)
                {
                    if (this.device != null && this.device.Connection != ConnectionStatus.NotConnected)
                    {
                        this.device.CheckConnected();
                        this.device.ReadDeviceInformation();
                        // The upper value comes before the lower in this call, so the stored
                        // maximum is passed first and the new minimum second.
                        this.device.Hart.SetPrimaryVariableRangeValues(this.Units, this.MaximumValue, value);
                    }

                    this.minimum = value;
                }
            }
        }

        public float MaximumValue
        {
            get
            {
                return this.maximum;
            }

            set
            {
                if (this.MaximumValue != value)
                {
                    if (this.device != null && this.device.Connection != ConnectionStatus.NotConnected)
                    {
                        this.device.CheckConnected();
                        this.device.ReadDeviceInformation();
                        // Example: with 0 to 100 stored, setting 150 sends the unit, 150 and 0.
                        this.device.Hart.SetPrimaryVariableRangeValues(this.Units, value, this.MinimumValue);
                    }

                    this.maximum = value;
                }
            }
        }

        public UnitsCode Units
        {
            get
            {
                return this.unit;
            }
        }

        internal Smv3051HartDeviceLogic Logic
        {
            get
            {
                return this.device;
            }

            set
            {
                this.device = value;
            }
        }

        internal void SetUnits(UnitsCode units)
        {
            // Changes the unit without any device write.
            this.unit = units;
        }

        public override int GetHashCode()
        {
            // Example: maximum 100 and minimum 20 give 5.
            return (int)(this.maximum / this.minimum);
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

            var rangeValues = (RangeValues)obj;
            // The unit is not compared, so 0 to 100 in two different units counts as equal.
            return rangeValues.MaximumValue == this.MaximumValue && rangeValues.MinimumValue == this.MinimumValue;
        }
    }
}
