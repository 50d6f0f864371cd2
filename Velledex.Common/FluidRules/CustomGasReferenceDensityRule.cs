using System.Collections.Generic;
using Velledex.EA.Entities;
using Velledex.Common.Calc;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Flags a custom gas reference point whose compressibility and density are both non-positive.
    /// </summary>
    public class CustomGasReferenceDensityRule : FluidRule, IValidate
    {
        public CustomGasReferenceDensityRule(Fluid fluid)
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

            if (FluidCategory.IsCustomGas(fluid.Category) &&
                fluid.CustomGasData.ReferenceData != null &&
                fluid.CustomGasData.ReferenceData.Count > 0)
            {
                CheckReferenceDataData();

                valid = string.IsNullOrEmpty(msg);
            }

            return valid;
        }

        private void CheckReferenceDataData()
        {
            //•List of Density and List of Compressibility are described only below 
            //(but they must be also described instead of these).

            if (fluid.CustomGasData.ReferenceData[0].Compressibility <= 0 &&
                fluid.CustomGasData.ReferenceData[0].Density <= 0)
            {
                msg += "\nIncorrect Density or Compressibility values in Reference list";//$EAERR-LOC$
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
