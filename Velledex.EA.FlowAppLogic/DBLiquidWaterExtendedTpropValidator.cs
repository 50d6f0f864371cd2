using Velledex.Common;
using EAEnt = Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// Validator for extended temperature range.
    /// It doesn't check steam-water saturation temperature.
    /// </summary>
    public class DBLiquidWaterExtendedTpropValidator : SteamWaterExtendedValidatorBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="fp">Fluid parameters.</param>
        public DBLiquidWaterExtendedTpropValidator(Common.FluidParams fp) : base(fp) { }

        /// <summary>
        /// Validation temperature at pressure.
        /// </summary>
        /// <param name="t">Temperature.</param>
        /// <returns>Validation result.</returns>
        public EAEnt.CheckRangeResult ValidateTprop(double t)
        {
            // Both the value and the limits go through ToFloat, so a temperature within
            // single-precision rounding of tmin or tmax counts as inside the range.
            if (t.ToFloat() < tmin.ToFloat() || t.ToFloat() > tmax.ToFloat())
            {
                // Out of range: the message and the allowed limits are left on the shared result
                // so the tooltip can show them.
                check.CalcRange = false;
                check.TpropValidation.TooltipMessageId = EAEnt.CheckRangeResult.MessageId.ExtTPropsWater;
                check.TpropValidation.MinValue1 = tmin;
                check.TpropValidation.MaxValue1 = tmax;
            }
            else
            {
                // In range: the tooltip is switched off and range calculation is allowed again.
                check.TpropValidation.TooltipUsed = false;
                check.CalcRange = true;
            }

            return check;
        }
    }
}
