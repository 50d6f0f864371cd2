using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Requires the density table of a custom liquid to have its expected length, with every
    /// density positive; other fluids always pass.
    /// </summary>
    public class CustomLiquidDensityPointsRule : FluidRule, IValidate
    {
        public CustomLiquidDensityPointsRule(Fluid fluid)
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

            if (FluidCategory.IsCustomLiquid(fluid.Category))
            {
                if (fluid.CustomLiquidTData.DensityPoints.Count == CustomLiquidTData.NumberOfDensityPoints)
                {
                    foreach (LiquidDensityPoint item in fluid.CustomLiquidTData.DensityPoints)
                    {
                        if (item.SystemDensity <= 0)
                        {
                            // The position follows the word "in", where the caller that clears
                            // wrong values looks for it.
                            msg += string.Format(
                                "\nIncorrect Density value in {0} item",
                                fluid.CustomLiquidTData.DensityPoints.IndexOf(item) + 1); //$EAERR-LOC$
                        }
                    }
                }
                else
                {
                    msg += "\nThere must be 7 DensityList elements in the list."; //$EAERR-LOC$
                }

                valid = string.IsNullOrEmpty(msg);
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
