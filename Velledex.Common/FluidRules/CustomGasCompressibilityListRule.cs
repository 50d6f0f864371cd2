using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Requires every point of the full density table to have a positive compressibility.
    /// </summary>
    public class CustomGasCompressibilityListRule : FluidRule, IValidate
    {
        public CustomGasCompressibilityListRule(Fluid fluid)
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

            // The check runs only when reference data exists and its first compressibility is
            // positive. An empty ReferenceData list is skipped.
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
                    if (itm.Compressibility <= 0)
                    {
                        // IndexOf returns the first equal item, so with duplicate points the
                        // reported position can be the earlier one.
                        msg += string.Format(
                            "\nIncorrect Compressibility values in {0} item",
                            fluid.CustomGasData.Data.IndexOf(itm) + 1); //$EAERR-LOC$ 
                    }
                }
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
