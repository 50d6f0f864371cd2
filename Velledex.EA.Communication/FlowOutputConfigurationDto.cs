/*
 * A mutable holder for a flow output choice, a low flow cutoff point and a pressure unit. The
 * parameterless constructor leaves all three at their type defaults.
 */
namespace Velledex.EA.Communication
{
    using Velledex.EA.Entities;

    public class FlowOutputConfigurationDto
    {
        /// <summary>Initializes a new instance of the <see cref="FlowOutputConfigurationDto"/> class.</summary>
        public FlowOutputConfigurationDto()
        {
        }

        public FlowOutputConfigurationDto(FlowOutput fo, float cutoffPoint, PressureUnit unit)
        {
            this.FlowOutputParameter = fo;
            this.LowFlowCutoffPoint = cutoffPoint;
            this.Units = unit;
        }

        public FlowOutput FlowOutputParameter { get; set; }

        public float LowFlowCutoffPoint { get; set; }

        public PressureUnit Units { get; set; }
    }
}
