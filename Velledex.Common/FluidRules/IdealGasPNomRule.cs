using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Requires the nominal pressure of an ideal gas to lie strictly between 0.5 and 6170 psia;
    /// other fluids always pass.
    /// </summary>
    public class IdealGasPNomRule : FluidRule, IValidate
    {
        public IdealGasPNomRule(Fluid fluid)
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
                ((float)fluid.PressureRange.SystemNominal <= 0.5f || (float)fluid.PressureRange.SystemNominal >= 6170))
            {
                msg += "\nIncorrect Pnom in IdealGas."; //$EAERR-LOC$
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
