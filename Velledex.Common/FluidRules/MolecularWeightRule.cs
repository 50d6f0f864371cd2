using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Requires a positive molecular weight for a custom gas; the check runs, like the other
    /// custom gas rules, only when the first reference compressibility is positive.
    /// </summary>
    public class MolecularWeightRule : FluidRule, IValidate
    {
        public MolecularWeightRule(Fluid fluid)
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

            if (fluid.CustomGasData.ReferenceData != null &&
                fluid.CustomGasData.ReferenceData.Count > 0 &&
                fluid.CustomGasData.ReferenceData[0].Compressibility > 0)
            {
                if (fluid.MolecularWeight <= 0)
                {
                    msg += "\nIncorrect MolecularWeight value"; //$EAERR-LOC$
                    valid = false;
                }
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
