using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Limits the viscosity of an ideal gas to 0.001 through 0.1 cP inclusive; other fluids always
    /// pass.
    /// </summary>
    public class IdealGasViscosityRule : FluidRule, IValidate
    {
        public IdealGasViscosityRule(Fluid fluid)
            : base(fluid)
        {
        }

        public string ErrorMessage
        {
            get
            {
                return msg;
            }
        }

        public bool Validate()
        {
            bool valid = true;
            msg = string.Empty;

            // Compared in Single, as IdealGasRule does.
            if (FluidCategory.IsIdealGas(fluid.Category) &&
                ((float)fluid.Viscosity.SystemValue < 0.001f || (float)fluid.Viscosity.SystemValue > 0.1f))
            {
                msg += "\nIncorrect Viscosity in IdealGas."; //$EAERR-LOC$
                valid = false;
            }

            return valid;
        }

        public bool IsShowMessage
        {
            get
            {
                return false;
            }
        }
    }
}
