/*
 * Base for fluid validation rules: holds the fluid being checked and msg, the text each rule's
 * Validate builds.
 */
using Velledex.EA.Entities;

namespace Velledex.Common.ConfigLogic
{
    public abstract class FluidRule
    {
        protected Fluid fluid;
        protected string msg;

        public FluidRule(Fluid fluid)
        {
            this.fluid = fluid;
        }
    }
}
