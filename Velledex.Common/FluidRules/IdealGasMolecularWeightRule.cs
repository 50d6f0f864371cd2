using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Requires the molecular weight of an ideal gas to lie strictly between 2.015 and 242.5;
    /// other fluids always pass.
    /// </summary>
    public class IdealGasMolecularWeightRule : FluidRule, IValidate
    {
        public IdealGasMolecularWeightRule(Fluid fluid)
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
                ((float)fluid.MolecularWeight <= 2.015f || (float)fluid.MolecularWeight >= 242.5f))
            {
                msg += "\nIncorrect Molecular Weight in IdealGas."; //$EAERR-LOC$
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
