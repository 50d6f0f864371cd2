/*
 * Requires the system reference temperature to lie between 14 and 122, ends included, for every
 * fluid that is neither steam nor a database liquid. On failure msg is filled from a resource
 * format string. msg is assigned only when the check fails.
 */
using Velledex.EA.Entities;
using Velledex.Common.Properties;

namespace Velledex.Common.ConfigLogic
{
    public class ReferenceTemperatureRule : FluidRule, IValidate
    {
        public ReferenceTemperatureRule(Fluid fluid)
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
                double minValue = 14;
                double maxValue = 122;

                // For example, 13.9 or 122.5 fails, while 14 and 122 pass.
                if (fluid.SystemReferenceTemperature < minValue || fluid.SystemReferenceTemperature > maxValue)
                {
                    // The resource format takes the value, the temperature unit, the minimum and
                    // the maximum, in that order.
                    msg = string.Format(Resources.ReferenceTempOutsideRange,
                        fluid.SystemReferenceTemperature, Resources.TemperatureUnit, minValue, maxValue);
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
