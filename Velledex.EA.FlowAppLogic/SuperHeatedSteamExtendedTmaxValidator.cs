/*
 * Decides how the maximum-temperature input is constrained for superheated steam, given the
 * pressures and nominal temperature copied into the base fields. Validate picks a branch from
 * where pmin and pmax lie relative to 3100 and 3280, and from where tmax lies relative to tnom,
 * 1472 and TLowerBound(pmax). Each branch runs one or two private Block methods, which write
 * enabled flags, message ids and min/max bounds into the shared check. When tmax is acceptable,
 * the other limit fields are enabled and tooltips are cleared instead.
 */
using System;
using Velledex.EA.Entities;
using Velledex.Common;
using Velledex.Common.Calc;

namespace Velledex.EA.FlowAppLogic
{
    public class SuperHeatedSteamExtendedTmaxValidator : SteamWaterExtendedValidatorBase
    {
        public SuperHeatedSteamExtendedTmaxValidator(FluidParams fp)
            : base(fp)
        {
        }

        public override CheckRangeResult Validate()
        {
            // This branch covers a pressure span that straddles the 3100–3280 band. Here tmax must
            // be above max(tnom, 760) and at most 1472. Example: with tnom 700 the floor is 760,
            // so a tmax of 750 goes to Block5.
            if ((float)pmin < 3280 && (float)pmax > 3100)
                if (LessOrEqualS(tmax, Math.Max(tnom, 760)) || (float)tmax > 1472) Block5();
                else EnablePminPmaxTminClearTolltips();
            else if ((float)pmax < 3280)
            {
                // Reached when both pressures are below 3280. A tmax at or below tnom, or above
                // 1472, goes to Block9. Otherwise, a tmax below TLowerBound(pmax) narrows pmax
                // rather than tmax.
                if (LessOrEqualS(tmax, tnom) || (float)tmax > 1472) Block9();
                else if ((float)tmax < (float)TLowerBound(pmax))
                {
                    // Block10s sets the tmax range and unlocks pmax. One of the band checks that
                    // follow then sets the pmax bounds.
                    Block10s();
                    // Bands are tested from the top down. TBound23(3100) up to 760 caps pmax at
                    // 3100, 662 up to TBound23(3100) caps it at PBound23(tmax), and below 662 caps
                    // it at Psat(tmax). A tmax above 760 matches none of these and throws.
                    if (LessOrEqualS(TBound23(3100), tmax) && LessOrEqualS(tmax, 760)) Block14();
                    else if (LessOrEqualS(662, tmax) && (float)tmax < (float)TBound23(3100)) Block16();
                    else if ((float)tmax < 662) Block18();
                    else throw new ApplicationException("Tmax valdation is failed: Block 20");
                }
                else EnablePminPmaxTminClearTolltips();
            }
            else if ((float)pmin > 3100)
                if (LessOrEqualS(tmax, tnom) || (float)tmax > 1472) Block23();
                else EnablePminPmaxTminClearTolltips();
            else throw new ApplicationException("Tmax valdation is failed: Block 28");
            // The last branch above is reached only when pmax is at least 3280 and pmin is above
            // 3100. Together with the failed first test, this means pmin is at least 3280, and
            // Block23 then takes its floor from TLowerBound(pmin).
            return check;
        }

        private void Block25()
        {

            check.PminValidation.Enabled = true;
            check.PmaxValidation.Enabled = false;
            check.TminValidation.Enabled = false;

            check.TmaxValidation.DialogMessageId = CheckRangeResult.MessageId.RangeFormat;
            check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.TmaxValidation.MinValue1 = Math.Max(tnom, TLowerBound(pmin));
            check.TmaxValidation.MaxValue1 = 1472;

            check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.PminValidation.MinValue1 = 0.5;
            check.PminValidation.MaxValue1 = pnom;
        }

        /// <summary>
        /// Locks the other limits so that only tmax can be corrected, with a range from max(tnom,
        /// TLowerBound(pmin)) to 1472.
        /// </summary>
        private void Block23()
        {

            ClearAllTooltips();
            DisablePminPmaxTmin();

            check.TmaxValidation.DialogMessageId = CheckRangeResult.MessageId.RangeFormat;
            check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.TmaxValidation.MinValue1 = Math.Max(tnom, TLowerBound(pmin));
            check.TmaxValidation.MaxValue1 = 1472;
        }

        /// <summary>
        /// The pmax range runs from pnom to Psat(tmax). Enabled flags are not changed here;
        /// Block10s has already set them.
        /// </summary>
        private void Block18()
        {

            check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.PmaxValidation.MinValue1 = pnom;
            check.PmaxValidation.MaxValue1 = Psat(tmax);

        }

        /// <summary>
        /// The pmax ceiling comes from the boundary pressure at tmax, for the 662 to TBound23(3100)
        /// band.
        /// </summary>
        private void Block16()
        {

            check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.PmaxValidation.MinValue1 = pnom;
            check.PmaxValidation.MaxValue1 = PBound23(tmax);

        }

        /// <summary>
        /// A fixed ceiling of 3100 on pmax, for tmax between TBound23(3100) and 760.
        /// </summary>
        private void Block14()
        {

            check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.PmaxValidation.MinValue1 = pnom;
            check.PmaxValidation.MaxValue1 = 3100;
        }

        private void Block12()
        {

            check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.PmaxValidation.MinValue1 = pnom;
            check.PmaxValidation.MaxValue1 = 6170;
        }

        /// <summary>
        /// Leaves only pmax editable and reports tmax with the LimitedByRegion dialog, over the
        /// range max(tnom, TLowerBound(pmax)) to 1472. Unlike Block5, Block9 and Block23, it does
        /// not clear tooltips.
        /// </summary>
        private void Block10s()
        {

            check.PminValidation.Enabled = false;
            check.PmaxValidation.Enabled = true;
            check.TminValidation.Enabled = false;

            check.TmaxValidation.DialogMessageId = CheckRangeResult.MessageId.LimitedByRegion;
            check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.TmaxValidation.MinValue1 = Math.Max(tnom, TLowerBound(pmax));
            check.TmaxValidation.MaxValue1 = 1472;
        }

        /// <summary>
        /// Same as Block5, except the floor comes from TLowerBound(pmax) rather than 760.
        /// </summary>
        private void Block9()
        {

            ClearAllTooltips();
            DisablePminPmaxTmin();

            check.TmaxValidation.DialogMessageId = CheckRangeResult.MessageId.RangeFormat;
            check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.TmaxValidation.MinValue1 = Math.Max(tnom, TLowerBound(pmax));
            check.TmaxValidation.MaxValue1 = 1472;
        }

        private void DisablePminPmaxTmin()
        {
            check.PminValidation.Enabled = false;
            check.PmaxValidation.Enabled = false;
            check.TminValidation.Enabled = false;
        }

        /// <summary>
        /// Used when tmax is acceptable: it unlocks the other range fields and drops any tooltip
        /// left from an earlier call.
        /// </summary>
        private void EnablePminPmaxTminClearTolltips()
        {
            check.PminValidation.Enabled = true;
            check.PmaxValidation.Enabled = true;
            check.TminValidation.Enabled = true;

            ClearAllTooltips();
        }

        /// <summary>
        /// Locks pmin, pmax and tmin so only tmax can be corrected, with a floor of max(tnom, 760).
        /// Example: tnom 800 gives a range of 800–1472.
        /// </summary>
        private void Block5()
        {

            ClearAllTooltips();
            DisablePminPmaxTmin();

            check.TmaxValidation.DialogMessageId = CheckRangeResult.MessageId.RangeFormat;
            check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.TmaxValidation.MinValue1 = Math.Max(tnom, 760);
            check.TmaxValidation.MaxValue1 = 1472;
        }
    }
}
