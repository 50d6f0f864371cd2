/*
 * Checks a property temperature against the tmin and tmax copied at construction, comparing at
 * float precision with both bounds inclusive. Out of range, it clears CalcRange and records
 * tmin–tmax as the Tprop tooltip range. In range, it turns off that tooltip and sets CalcRange.
 */
using Velledex.EA.Entities;
using Velledex.Common;
using Velledex.Common.Calc;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
    public class SuperHeatedSteamExtendedTpropValidator : SteamWaterExtendedValidatorBase
    {
        public SuperHeatedSteamExtendedTpropValidator(FluidParams fp)
            : base(fp)
        {
        }

        public CheckRangeResult ValidateTprop(double t)
        {

            if ((float)t < (float)tmin || (float)t > (float)tmax)
            {
                check.CalcRange = false;
                check.TpropValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
                check.TpropValidation.MinValue1 = tmin;
                check.TpropValidation.MaxValue1 = tmax;
            }
            else
            {
                check.TpropValidation.TooltipUsed = false; check.CalcRange = true;
            }

            return check;
        }
    }
}
