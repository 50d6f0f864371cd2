/*
 * For fluids that are not database gases and whose ID is neither 35 nor 17, asks the service for
 * an operating range check. The fluid fails when any of the four returned deltas is non-zero. All
 * other fluids pass. msg is cleared on each call.
 */
using Velledex.EA.Entities;
using Velledex.Common.SvcLogic;
using Velledex.Common.Properties;

namespace Velledex.Common.ConfigLogic
{
    public class OperatingRangeRule : FluidRule, IValidate
    {
        public OperatingRangeRule(Fluid fluid)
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
            msg = string.Empty;

            if (!FluidCategory.IsDbGas(fluid.Category) &&
                fluid.ID != 35 &&
                fluid.ID != 17)
            {
                CheckRangeResult range = ServiceFactory.CreateInstance().CheckOperatingRangesForNonDBGasDBGasAirSHSteamWater(fluid);

                // Any non-zero delta fails the check, whether positive or negative, for either the
                // temperature or the pressure bounds.
                if (range.DeltaTmax != 0 || range.DeltaTmin != 0 || range.DeltaPmin != 0 || range.DeltaPmax != 0)
                {
                    msg = "Operating range is incorrect";
                    true_bool = false;
                }
            }

            return true_bool;
        }

        #endregion

        #region IValidate Members


        public bool IsShowMessage
        {
            get
            {
                return false;
            }
        }

        #endregion
    }
}
