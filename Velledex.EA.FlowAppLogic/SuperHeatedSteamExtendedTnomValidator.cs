/*
 * Decides how the nominal temperature and pressure inputs are constrained for superheated steam.
 * Validate rejects a tnom outside the open range TLowerBound(0.5) to 1472, and accepts pairs that
 * IsLowerBound places above the limit for pnom. Otherwise it sets the tnom and pnom ranges
 * according to the temperature and pressure bands they fall in. When it accepts a pair, it sets
 * CalcRange and switches on the min/max checks; a pair that matches no branch leaves the check as
 * it was.
 */
using System;
using Velledex.EA.Entities;
using Velledex.Common;
using Velledex.Common.Calc;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
    public class SuperHeatedSteamExtendedTnomValidator : SteamWaterExtendedValidatorBase
    {
        public SuperHeatedSteamExtendedTnomValidator(FluidParams fp)
            : base(fp)
        {
        }

        /// <summary>
        /// The same compatibility nudge as in the Tmin validator, applied to tnom against
        /// TLowerBound(pnom).
        /// </summary>
        public CheckRangeResult ValidateForVersionBefore63()
        {
            if ((float)tnom < (float)TLowerBound(pnom) && LessOrEqualS(Math.Abs(TLowerBound(pnom) - tnom), 0.1))
                tnom = TLowerBound(pnom) + valueForCompatibilityBefore63;
            return Validate();
        }

        public override CheckRangeResult Validate()
        {
            // Both ends are excluded, so a tnom exactly equal to TLowerBound(0.5) or to 1472 also
            // goes to BlockS3.
            if (LessOrEqualS(tnom, TLowerBound(0.5)) || MoreOrEqualS(tnom, 1472))
                BlockS3();
            else
                if (IsLowerBound(pnom))
                    BlockS6();

                else
                    if (LessOrEqualS(tnom, TLowerBound(pnom)) && LessOrEqualS(tnom, 662))
                    {
                        // When tnom is at or below both TLowerBound(pnom) and 662, pnom is bounded
                        // by Psat(tnom), and BlockS5 decides which field gets the dialog.
                        BlockS4();
                        BlockS5();
                    }

                    else
                        if ((662 < (float)tnom && LessOrEqualS(tnom, TBound23(3100)) && PBound23(662) < pnom && LessOrEqualS(pnom, 3280)))
                        {
                            // Inside 662 < tnom <= TBound23(3100), with pnom above PBound23(662)
                            // and up to 3280, the choice depends on pnom. A pnom from 3100 to 3280
                            // gets BlockS8, with a fixed tnom range of 760–1472. A lower pnom gets
                            // BlockS13, whose tnom range starts at TLowerBound(pnom).
                            if (LessOrEqualS(3100, pnom) && LessOrEqualS(pnom, 3280))
                                BlockS8();
                            else
                                BlockS13();
                            // The dialog goes to tnom if the user entered it, and otherwise to
                            // pnom with PnomPartFormat.
                            CheckTnomIsEntered();
                        }

                        else
                            if ((TBound23(3100) < (float)tnom && LessOrEqualS(tnom, 760) && LessOrEqualS(3100, pnom) && LessOrEqualS(pnom, 3280)))
                            {
                                // For TBound23(3100) < tnom <= 760 with pnom from 3100 to 3280,
                                // the pnom ranges are fixed at 0.5–3100 or 3280–6170.
                                BlockS7();
                                CheckTnomIsEntered();
                            }

            return check;
        }

        /// <summary>
        /// True when tnom is above a limit that depends on pnom. That limit is Tsat(p) up to
        /// PBound23(662), TBound23(pnom) below 3100, 760 from 3100 to 3280, and 662 above 3280.
        /// Example: pnom 4000 with tnom 700 returns true through the last clause.
        /// </summary>
        private bool IsLowerBound(double p)
        {
            return LessOrEqualS(pnom, PBound23(662)) && (float)tnom > (float)Tsat(p) ||
                                PBound23(662) < pnom && pnom < 3100 && tnom > TBound23(pnom) ||
                                LessOrEqualS(3100, pnom) && LessOrEqualS(pnom, 3280) && (float)tnom > 760 ||
                                3280 < (float)pnom && (float)tnom > 662;
        }

        private void CheckTnomIsEntered()
        {
            if (tnomIsEntered)
            {
                check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.LimitedByRegion;
            }
            else
            {
                check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.PnomPartFormat;
            }
        }

        private void BlockS7()
        {
            check.PnomValidation.Enabled = true;

            check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.TnomValidation.MinValue1 = 760;
            check.TnomValidation.MaxValue1 = 1472;

            check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.PnomTooltip;
            check.PnomValidation.MinValue1 = 0.5;
            check.PnomValidation.MaxValue1 = 3100;
            check.PnomValidation.MinValue2 = 3280;
            check.PnomValidation.MaxValue2 = 6170;
        }

        /// <summary>
        /// Differs from BlockS7 only in the first pnom ceiling, which is PBound23(tnom) instead of
        /// 3100.
        /// </summary>
        private void BlockS8()
        {
            check.PnomValidation.Enabled = true;

            check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.TnomValidation.MinValue1 = 760;
            check.TnomValidation.MaxValue1 = 1472;

            check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.PnomTooltip;
            check.PnomValidation.MinValue1 = 0.5;
            check.PnomValidation.MaxValue1 = PBound23(tnom);
            check.PnomValidation.MinValue2 = 3280;
            check.PnomValidation.MaxValue2 = 6170;
        }

        /// <summary>
        /// Makes the same choice as CheckTnomIsEntered, but the pnom dialog says that pnom is
        /// limited by tnom.
        /// </summary>
        private void BlockS5()
        {
            if (tnomIsEntered)
            {
                check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.LimitedByRegion;
            }
            else
            {
                check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.PnomLimitedByTnomPartFormat;
            }
        }

        /// <summary>
        /// Offers pnom as two ranges, 0.5 to PBound23(tnom) or 3280 to 6170, while tnom may run
        /// from TLowerBound(pnom) to 1472.
        /// </summary>
        private void BlockS13()
        {
            check.PnomValidation.Enabled = true;

            check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.TnomValidation.MinValue1 = TLowerBound(pnom);
            check.TnomValidation.MaxValue1 = 1472;

            check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.PnomTooltip;
            check.PnomValidation.MinValue1 = 0.5;
            check.PnomValidation.MaxValue1 = PBound23(tnom);
            check.PnomValidation.MinValue2 = 3280;
            check.PnomValidation.MaxValue2 = 6170;
        }

        /// <summary>
        /// A single pnom range of 0.5 to Psat(tnom), shown with the plain range tooltip rather than
        /// PnomTooltip.
        /// </summary>
        private void BlockS4()
        {
            check.PnomValidation.Enabled = true;

            check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.TnomValidation.MinValue1 = TLowerBound(pnom);
            check.TnomValidation.MaxValue1 = 1472;

            check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.PnomValidation.MinValue1 = 0.5;
            check.PnomValidation.MaxValue1 = Psat(tnom);
        }


        /// <summary>
        /// Accepted nominal point: enables pnom, clears both nominal tooltips, sets CalcRange and
        /// enables all four min/max fields.
        /// </summary>
        private void BlockS6()
        {
            check.PnomValidation.Enabled = true;

            check.PnomValidation.TooltipUsed = false;
            check.TnomValidation.TooltipUsed = false;

            check.CalcRange = true; EnablePTmin_max();

        }

        /// <summary>
        /// Disables pnom so only tnom can be corrected. The range shown starts at
        /// TLowerBound(pnom), not at the TLowerBound(0.5) used in the test.
        /// </summary>
        private void BlockS3()
        {
            check.PnomValidation.Enabled = false;

            check.PnomValidation.TooltipUsed = false;
            check.TnomValidation.TooltipUsed = false;

            check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.RangeFormat;
            check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.RangeTooltip;
            check.TnomValidation.MinValue1 = TLowerBound(pnom);
            check.TnomValidation.MaxValue1 = 1472;

        }
    }
}
