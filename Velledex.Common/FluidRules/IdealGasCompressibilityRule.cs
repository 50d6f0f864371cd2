using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Limits the compressibility of an ideal gas to 0.4 through 1.30 inclusive; other fluids
    /// always pass.
    /// </summary>
    public class IdealGasCompressibilityRule : FluidRule, IValidate
    {
        public IdealGasCompressibilityRule(Fluid fluid)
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
                ((float)fluid.Compressibility.Value < 0.4f || (float)fluid.Compressibility.Value > 1.30f))
            {
                msg += "\nIncorrect Compressibility in IdealGas."; //$EAERR-LOC$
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
