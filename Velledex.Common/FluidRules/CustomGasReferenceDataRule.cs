using Velledex.EA.Entities;
using Velledex.Common.Calc;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Reports an empty reference list. The null or empty case is checked before ReferenceData[0]
    /// is read.
    /// </summary>
    public class CustomGasReferenceDataRule : FluidRule, IValidate
    {
        public CustomGasReferenceDataRule(Fluid fluid)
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

            if (fluid.CustomGasData.ReferenceData == null ||
                fluid.CustomGasData.ReferenceData.Count == 0 ||
                fluid.CustomGasData.ReferenceData[0].Compressibility > 0)
            {
                CheckReferenceDataData();

                valid = string.IsNullOrEmpty(msg);
            }

            return valid;
        }

        private void CheckReferenceDataData()
        {
            //use this rule only in the absence of density and compressibility lists
            if (fluid.CustomGasData.ReferenceData == null ||
                fluid.CustomGasData.ReferenceData.Count == 0)
            {
                msg += "\nThere must be 1 ReferenceData elements in the list"; //$EAERR-LOC$

                return;//prevent the exception
            }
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
