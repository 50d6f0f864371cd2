/*
 * An immutable pair of a fluid identifier and a flow tube inner diameter. Both are fixed in the
 * constructor, exposed read-only and not validated.
 */
namespace Velledex.EA.Communication
{
    public class FlowConfigurationInformationDto
    {
        private readonly int fluidId;
        private readonly float innerDiameter;

        public FlowConfigurationInformationDto(int fluid, float diameter)
        {
            this.fluidId = fluid;
            this.innerDiameter = diameter;
        }

        public int FluidId
        {
            get
            {
                return this.fluidId;
            }
        }

        public float FlowTubeInnerDiameter
        {
            get
            {
                return this.innerDiameter;
            }
        }
    }
}
