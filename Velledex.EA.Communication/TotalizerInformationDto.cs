/*
 * A read-only snapshot of totalizer settings (mode, flow parameter, maximum and units), set by the
 * internal constructor. The public constructor leaves all four at their defaults.
 */
namespace Velledex.EA.Communication
{
    using Velledex.EA.Entities;

    public class TotalizerInformationDto
    {
        private readonly SwitchState totalizerMode;
        private readonly FlowSelect totalizerParameter;
        private readonly float totalizerMaximum;
        private readonly UnitsCode totalizerUnits;

        /// <summary>Initializes a new instance of the <see cref="TotalizerInformationDto"/> class.</summary>
        public TotalizerInformationDto()
        {
            // Only the units field is assigned here; the others take their defaults, so
            // TotalizerMode returns the TotalFlowControl value numbered 0.
            this.totalizerUnits = default(UnitsCode);
        }

        internal TotalizerInformationDto(SwitchState mode, FlowSelect parameter, float maximum, UnitsCode units)
        {
            this.totalizerMode = mode;
            this.totalizerParameter = parameter;
            this.totalizerMaximum = maximum;
            this.totalizerUnits = units;
        }

        public TotalFlowControl TotalizerMode
        {
            get
            {
                // The stored SwitchState is cast by numeric value, so the result is the
                // TotalFlowControl member that has the same underlying number.
                return (TotalFlowControl)this.totalizerMode;
            }
        }

        public FlowSelect TotalizerParameter
        {
            get
            {
                return this.totalizerParameter;
            }
        }

        public float TotalizerMaximum
        {
            get
            {
                return this.totalizerMaximum;
            }
        }

        public UnitsCode TotalizerUnits
        {
            get
            {
                return this.totalizerUnits;
            }
        }
    }
}
