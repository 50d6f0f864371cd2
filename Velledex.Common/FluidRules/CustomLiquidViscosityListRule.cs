/*
 * Checks a custom liquid's viscosity table. A table of the wrong length gives one count message;
 * otherwise every non-positive viscosity adds a line naming its 1-based position. The fluid is
 * valid only when the message stays empty, and fluids of other categories pass.
 */
using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Requires the viscosity table of a custom liquid to have its expected length, with every
    /// viscosity positive; other fluids always pass.
    /// </summary>
    public class CustomLiquidViscosityListRule : FluidRule, IValidate
    {
        public CustomLiquidViscosityListRule(Fluid fluid)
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
            // Clearing the message first keeps repeated calls from piling up lines from earlier
            // runs.
            msg = string.Empty;

            if (FluidCategory.IsCustomLiquid(fluid.Category))
            {
                if (fluid.CustomLiquidTData.ViscosityPoints.Count == CustomLiquidTData.NumberOfViscosityPoints)
                {
                    foreach (LiquidViscosityPoint item in fluid.CustomLiquidTData.ViscosityPoints)
                    {
                        if (item.SystemViscosity <= 0)
                        {
                            // Positions are 1-based, so a zero viscosity in the third point yields
                            // "Incorrect Viscosity value in 3 item".
                            msg += string.Format(
                                "\nIncorrect Viscosity value in {0} item",
                                fluid.CustomLiquidTData.ViscosityPoints.IndexOf(item) + 1); //$EAERR-LOC$
                        }
                    }
                }
                else
                {
                    // A wrong length skips the value checks, so this is then the only line.
                    msg += "\nThere must be 5 ViscosityList elements in the list"; //$EAERR-LOC$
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
