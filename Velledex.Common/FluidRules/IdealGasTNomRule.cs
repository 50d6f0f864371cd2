using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Requires the nominal temperature of an ideal gas to lie strictly between -100 and 1562 deg F;
    /// other fluids always pass.
    /// </summary>
    public class IdealGasTNomRule : FluidRule, IValidate
    {
        public IdealGasTNomRule(Fluid fluid)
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
                ((float)fluid.TemperatureRange.SystemNominal <= -100 || (float)fluid.TemperatureRange.SystemNominal >= 1562))
            {
                msg += "\nIncorrect Tnom in IdealGas."; //$EAERR-LOC$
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
