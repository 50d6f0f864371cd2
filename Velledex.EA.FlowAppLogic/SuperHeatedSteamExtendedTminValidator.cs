/*
 * Decides how the minimum-temperature input is constrained for superheated steam. Validate first
 * compares TLowerBound at pmin with TLowerBound at pmax. It then places tmin against Tsat(0.5),
 * tnom and TLowerBound(pmin), and the chosen BlockS methods write enabled flags, message ids and
 * ranges into the shared check. ValidateForVersionBefore63 adjusts tmin and then runs the same
 * Validate.
 */
using System;
using Velledex.EA.Entities;
using Velledex.Common;
using Velledex.Common.Calc;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
    public class SuperHeatedSteamExtendedTminValidator : SteamWaterExtendedValidatorBase
    {
        public SuperHeatedSteamExtendedTminValidator(FluidParams fp)
            : base(fp)
        {
        }

        /// <summary>
        /// If tmin is below TLowerBound(pmin) by no more than 0.1, it is raised to just above that
        /// bound, and the new value stays in the field. Example: with a bound of 500.05, a tmin of
        /// 500.0 becomes 500.051.
        /// </summary>
        public CheckRangeResult ValidateForVersionBefore63()
        {
            if ((float)tmin < (float)TLowerBound(pmin) && LessOrEqualS(Math.Abs(TLowerBound(pmin) - tmin), 0.1))
                    tmin = TLowerBound(pmin) + valueForCompatibilityBefore63;

            return Validate();
        }

        public override CheckRangeResult Validate()
        {
            // Branches are tried in order and the first match wins. When TLowerBound(pmin) <=
            // TLowerBound(pmax), a tmin below Tsat(0.5) or at or above tnom goes to BlockS3. A
            // tmin at or above TLowerBound(pmin) is accepted, and a tmin below it restricts pmin
            // instead.
            if (LessOrEqualS(TLowerBound(pmin), TLowerBound(pmax)) && ((float)tmin < (float)Tsat(0.5) || MoreOrEqualS(tmin, tnom))) BlockS3();
            else if (LessOrEqualS(TLowerBound(pmin), TLowerBound(pmax)) && MoreOrEqualS(tmin, TLowerBound(pmin))) EnablePminPmaxTmaxClearTooltips();
            else if (LessOrEqualS(TLowerBound(pmin), TLowerBound(pmax)) && ((float)tmin < (float)TLowerBound(pmin)))
            {
                // BlockS7 sets the tmin message and range. The band checks below then choose the
                // pmin bounds from where tmin lies, starting with the highest band.
                BlockS7();
                if (LessOrEqualS(760, tmin)) BlockS9();
                else if (LessOrEqualS(TBound23(3100), tmin) && (float)tmin < 760)
                {
                    // In the TBound23(3100) to 760 band, the pmin range depends on pmax. Up to
                    // 3280 it runs from 0.5 to min(pnom, 3100); above 3280 it runs from 3280 to
                    // pnom.
                    if (LessOrEqualS(pmax, 3280)) BlockS12();
                    else BlockS14();
                }
                else if (LessOrEqualS(662, tmin) && (float)tmin < (float)TBound23(3100)) BlockS16();
                else if ((float)tmin < 662) BlockS18();
                else throw new ApplicationException("Tmin valdation is failed: Block 19");
            }
            else if ((float)TLowerBound(pmin) > (float)TLowerBound(pmax))
            {
                // When TLowerBound(pmin) is above TLowerBound(pmax), only the Tsat(0.5) and tnom
                // limits are tested. A tmin below TLowerBound(pmin) is not treated separately
                // here.
                if ((float)tmin < (float)Tsat(0.5) || MoreOrEqualS(tmin, tnom)) BlockS22();
                else EnablePminPmaxTmaxClearTooltips();
            }
            else throw new ApplicationException("Tmin valdation is failed: Block 24");

            return check;
        }

        /// <summary>
        /// Locks pmin, pmax and tmax and offers tmin a fixed floor of 662 up to tnom, where BlockS3
        /// uses TLowerBound(pmin) as the floor.
        /// </summary>
        private void BlockS22()
        {

            ClearAllTooltips();

            check.PminValidation.Enabled = false;
            check.PmaxValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;

            check.TminValidation.DialogMessageId = CheckRangeResult.MessageId.RangeFormat;
            check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.TminValidation.MinValue1 = 662;
            check.TminValidation.MaxValue1 = tnom;

        }

        private void BlockS3()
        {

            ClearAllTooltips();

            check.PminValidation.Enabled = false;
            check.PmaxValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;

            check.TminValidation.DialogMessageId = CheckRangeResult.MessageId.RangeFormat;
            check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.TminValidation.MinValue1 = TLowerBound(pmin);
            check.TminValidation.MaxValue1 = tnom;

        }

        /// <summary>
        /// Below 662 the pmin ceiling is Psat(tmin). BlockS16 uses PBound23(tmin) instead, and
        /// BlockS9 uses pnom.
        /// </summary>
        private void BlockS18()
        {


            check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.PminValidation.MinValue1 = 0.5;
            check.PminValidation.MaxValue1 = Psat(tmin);

        }
        private void BlockS16()
        {


            check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.PminValidation.MinValue1 = 0.5;
            check.PminValidation.MaxValue1 = PBound23(tmin);

        }

        /// <summary>
        /// The pmin range starts at 3280, which keeps pmin in the upper band when pmax is above
        /// 3280.
        /// </summary>
        private void BlockS14()
        {


            check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.PminValidation.MinValue1 = 3280;
            check.PminValidation.MaxValue1 = pnom;
        }

        private void BlockS12()
        {

            check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.PminValidation.MinValue1 = 0.5;
            check.PminValidation.MaxValue1 = Math.Min(pnom, 3100);
        }

        private void BlockS9()
        {

            check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.PminValidation.MinValue1 = 0.5;
            check.PminValidation.MaxValue1 = pnom;
        }

        /// <summary>
        /// Leaves only pmin editable and shows tmin with the LimitedByRegion dialog, over the range
        /// TLowerBound(pmin) to tnom. Tooltips are not cleared.
        /// </summary>
        private void BlockS7()
        {

            check.PminValidation.Enabled = true;
            check.PmaxValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;

            check.TminValidation.DialogMessageId = CheckRangeResult.MessageId.LimitedByRegion;
            check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.TminValidation.MinValue1 = TLowerBound(pmin);
            check.TminValidation.MaxValue1 = tnom;

        }

        /// <summary>
        /// Accepted tmin: re-enables the other three fields and clears tooltips, which undoes any
        /// locking from an earlier call on the same check.
        /// </summary>
        private void EnablePminPmaxTmaxClearTooltips()
        {
            check.PminValidation.Enabled = true;
            check.PmaxValidation.Enabled = true;
            check.TmaxValidation.Enabled = true;

            ClearAllTooltips();
        }


    }
}
