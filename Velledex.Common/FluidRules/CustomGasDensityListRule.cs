using System;
using Velledex.EA.Entities;
using Velledex.Common.Calc;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Requires a density table of the exact expected length, with every density positive.
    /// </summary>
    public class CustomGasDensityListRule : FluidRule, IValidate
    {
        public CustomGasDensityListRule(Fluid fluid)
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

            // The check runs only when the first reference compressibility is positive; otherwise
            // the table is accepted unchecked.
            if (fluid.CustomGasData.ReferenceData != null &&
                fluid.CustomGasData.ReferenceData.Count > 0 &&
                fluid.CustomGasData.ReferenceData[0].Compressibility > 0)
            {
                CheckDensityAndCompressibilityList();

                valid = string.IsNullOrEmpty(msg);
            }

            return valid;
        }

        private void CheckDensityAndCompressibilityList()
        {
            //•In these lists the description define only first element of the list to have the Compressibility value >0. All other values can be 0.
            //•But if any of the values in any list is out of the range specified in the description document, a error message should be rised.
            if (fluid.CustomGasData.Data.Count ==
                CustomGasData.NumberOfDensityPoints)
            {
                foreach (CustomGasPoint itm in fluid.CustomGasData.Data)
                {
                    if (itm.Density <= 0)
                    {
                        // IndexOf returns the first equal item, so duplicates report the earlier
                        // position.
                        msg += string.Format(
                            "\nIncorrect Density  values in {0} item",
                            fluid.CustomGasData.Data.IndexOf(itm) + 1); //$EAERR-LOC$ 
                    }
                }
            }
            else
            {
                // The count in this text is fixed; it does not follow NumberOfDensityPoints if
                // that value changes.
                msg += "\nThere must be 63 DensityList elements in the list"; //$EAERR-LOC$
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
