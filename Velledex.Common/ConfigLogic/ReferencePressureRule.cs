/*
 * Requires the system reference pressure to lie between 7 and 18, ends included, for every fluid
 * that is neither steam nor a database liquid. On failure msg is filled from a resource format
 * string. msg is assigned only when the check fails.
 */
using Velledex.EA.Entities;
using Velledex.Common.Properties;

namespace Velledex.Common.ConfigLogic
{
    public class ReferencePressureRule : FluidRule, IValidate
    {
        public ReferencePressureRule(Fluid fluid)
            : base(fluid)
        {
        }

        #region IValidate Members

        public string ErrorMessage
        {
            get
            {
                return msg;
            }
        }

        public bool Validate()
        {
            bool true_bool = true;

            // Skip check for steam and the database liquids (water among them), whose reference follows the nominal point
            if (!FluidCategory.IsSteam(fluid.Category) && !FluidCategory.IsDbLiquid(fluid.Category))
            {
                double minValue = 7;
                double maxValue = 18;

                // For example, 6.9 or 18.1 fails, while 7 and 18 pass.
                if (fluid.SystemReferencePressure < minValue || fluid.SystemReferencePressure > maxValue)
                {
                    // The resource format takes the value, the pressure unit, the minimum and the
                    // maximum, in that order.
                    msg = string.Format(Resources.ReferencePressureOutsideRange,
                        fluid.SystemReferencePressure, Resources.PressureUnit, minValue, maxValue);
                    true_bool = false;
                }
            }

            return true_bool;
        }

        #endregion

        public bool IsShowMessage
        {
            get
            {
                return false;
            }
        }
    }
}
