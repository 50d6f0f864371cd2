/*
 * Caches nine flow configuration values and writes them back to the device as one block. The
 * internal constructor fills every field in a single GetFlowConfigurationData call. Each setter
 * sends all nine values through SetFlowConfigurationData, with the new value in its slot and the
 * rest current, and then stores the new value. With the public constructor no hart is attached
 * until SetHart, so setters only change local fields. No Emulation check guards these device
 * writes.
 */
namespace Velledex.EA.Communication
{
    using Velledex.EA.Entities;
    using Velledex.EA.HartProtocol;

    public class FlowConfigData
    {
        private FlowSpSensorRequired spSensor;
        private EnergyFlowAllow energyFlowAllow;
        private float massFlowUpperSensorLimit;
        private float volumeFlowUpperSensorLimit;
        private float energyFlowUpperSensorLimit;
        private float referenceDensity;
        private float nominalAbsolutePressure;
        private float flowMinimumRangeSpan;
        private float energyFlowMinimumRangeSpan;
        private IHart3051Smv hart;

        /// <summary>
        /// Initializes a new instance of the <see cref="FlowConfigData"/> class.
        /// </summary>
        public FlowConfigData()
        {
        }

        /// <summary>
        /// A null hart leaves every field at its default instead of throwing.
        /// </summary>
        internal FlowConfigData(IHart3051Smv hart3051)
        {
            this.hart = hart3051;
            if ((object)this.hart != null)
            {
                // The out arguments write straight into the fields, so their order here has to
                // follow the parameter order of GetFlowConfigurationData.
                this.hart.GetFlowConfigurationData(out this.spSensor, out this.energyFlowAllow, out this.massFlowUpperSensorLimit, out this.volumeFlowUpperSensorLimit, out this.energyFlowUpperSensorLimit, out this.referenceDensity, out this.nominalAbsolutePressure, out this.flowMinimumRangeSpan, out this.energyFlowMinimumRangeSpan);
            }
        }

        public virtual FlowSpSensorRequired SpSensorRequired
        {
            get
            {
                return this.spSensor;
            }

            set
            {
                // Only the two enum settings skip unchanged values; the float setters below write
                // to the device on every assignment, even when the value is the same.
                if (value != this.spSensor)
                {
                    if ((object)this.hart != null)
                    {
                        // Every setter uses the same argument order: SP sensor, energy allow, the
                        // mass, volume and energy upper limits, reference density, nominal
                        // absolute pressure, flow span, energy span. Changing that order in one
                        // setter would send a value into the wrong slot.
                        this.hart.SetFlowConfigurationData(value, this.energyFlowAllow, this.massFlowUpperSensorLimit, this.volumeFlowUpperSensorLimit, this.energyFlowUpperSensorLimit, this.referenceDensity, this.nominalAbsolutePressure, this.flowMinimumRangeSpan, this.energyFlowMinimumRangeSpan);
                    }

                    // The field is set after the device call, so if the call throws, the cached
                    // value stays as it was.
                    this.spSensor = value;
                }
            }
        }

        public virtual EnergyFlowAllow EnergyFlowAllowed
        {
            get
            {
                return this.energyFlowAllow;
            }

            set
            {
                if (value != this.energyFlowAllow)
                {
                    if ((object)this.hart != null)
                    {
                        this.hart.SetFlowConfigurationData(this.SpSensorRequired, value, this.massFlowUpperSensorLimit, this.volumeFlowUpperSensorLimit, this.energyFlowUpperSensorLimit, this.referenceDensity, this.nominalAbsolutePressure, this.flowMinimumRangeSpan, this.energyFlowMinimumRangeSpan);
                    }

                    this.energyFlowAllow = value;
                }
            }
        }

        public virtual float MassFlowUpperSensorLimit
        {
            get
            {
                return this.massFlowUpperSensorLimit;
            }

            set
            {
                if ((object)this.hart != null)
                {
                    // Earlier values are read through the virtual properties, so an override of
                    // those getters changes what is sent; later values come straight from the
                    // fields.
                    this.hart.SetFlowConfigurationData(this.SpSensorRequired, this.EnergyFlowAllowed, value, this.volumeFlowUpperSensorLimit, this.energyFlowUpperSensorLimit, this.referenceDensity, this.nominalAbsolutePressure, this.flowMinimumRangeSpan, this.energyFlowMinimumRangeSpan);
                }

                // Example: setting 50 twice sends two identical blocks with mass limit 50, because
                // no comparison is made.
                this.massFlowUpperSensorLimit = value;
            }
        }

        public virtual float VolumeFlowUpperSensorLimit
        {
            get
            {
                return this.volumeFlowUpperSensorLimit;
            }

            set
            {
                if ((object)this.hart != null)
                {
                    this.hart.SetFlowConfigurationData(this.SpSensorRequired, this.EnergyFlowAllowed, this.MassFlowUpperSensorLimit, value, this.energyFlowUpperSensorLimit, this.referenceDensity, this.nominalAbsolutePressure, this.flowMinimumRangeSpan, this.energyFlowMinimumRangeSpan);
                }

                this.volumeFlowUpperSensorLimit = value;
            }
        }

        public virtual float EnergyFlowUpperSensorLimit
        {
            get
            {
                return this.energyFlowUpperSensorLimit;
            }

            set
            {
                if ((object)this.hart != null)
                {
                    this.hart.SetFlowConfigurationData(this.SpSensorRequired, this.EnergyFlowAllowed, this.MassFlowUpperSensorLimit, this.VolumeFlowUpperSensorLimit, value, this.referenceDensity, this.nominalAbsolutePressure, this.flowMinimumRangeSpan, this.energyFlowMinimumRangeSpan);
                }

                this.energyFlowUpperSensorLimit = value;
            }
        }

        public virtual float ReferenceDensity
        {
            get
            {
                return this.referenceDensity;
            }

            set
            {
                if ((object)this.hart != null)
                {
                    this.hart.SetFlowConfigurationData(this.SpSensorRequired, this.EnergyFlowAllowed, this.MassFlowUpperSensorLimit, this.VolumeFlowUpperSensorLimit, this.EnergyFlowUpperSensorLimit, value, this.nominalAbsolutePressure, this.flowMinimumRangeSpan, this.energyFlowMinimumRangeSpan);
                }

                // With no hart attached only this assignment runs, so the object then acts as a
                // plain local store.
                this.referenceDensity = value;
            }
        }

        public virtual float NominalAbsolutePressure
        {
            get
            {
                return this.nominalAbsolutePressure;
            }

            set
            {
                if ((object)this.hart != null)
                {
                    this.hart.SetFlowConfigurationData(this.SpSensorRequired, this.EnergyFlowAllowed, this.MassFlowUpperSensorLimit, this.VolumeFlowUpperSensorLimit, this.EnergyFlowUpperSensorLimit, this.ReferenceDensity, value, this.flowMinimumRangeSpan, this.energyFlowMinimumRangeSpan);
                }

                this.nominalAbsolutePressure = value;
            }
        }

        public virtual float FlowMinimumRangeSpan
        {
            get
            {
                return this.flowMinimumRangeSpan;
            }

            set
            {
                if ((object)this.hart != null)
                {
                    this.hart.SetFlowConfigurationData(this.SpSensorRequired, this.EnergyFlowAllowed, this.MassFlowUpperSensorLimit, this.VolumeFlowUpperSensorLimit, this.EnergyFlowUpperSensorLimit, this.ReferenceDensity, this.NominalAbsolutePressure, value, this.energyFlowMinimumRangeSpan);
                }

                this.flowMinimumRangeSpan = value;
            }
        }

        public virtual float EnergyFlowMinimumRangeSpan
        {
            get
            {
                return this.energyFlowMinimumRangeSpan;
            }

            set
            {
                if ((object)this.hart != null)
                {
                    this.hart.SetFlowConfigurationData(this.SpSensorRequired, this.EnergyFlowAllowed, this.MassFlowUpperSensorLimit, this.VolumeFlowUpperSensorLimit, this.EnergyFlowUpperSensorLimit, this.ReferenceDensity, this.NominalAbsolutePressure, this.FlowMinimumRangeSpan, value);
                }

                this.energyFlowMinimumRangeSpan = value;
            }
        }

        /// <summary>The set hart.</summary>
        /// <param name="hart3051">The hart 3051.</param>
        internal void SetHart(IHart3051Smv hart3051)
        {
            // Replacing the hart does not reload the fields, so they keep whatever was read or set
            // before.
            this.hart = hart3051;
        }
    }
}
