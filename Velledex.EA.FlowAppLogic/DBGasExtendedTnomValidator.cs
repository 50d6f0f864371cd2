/*
 * Classifies a nominal gas temperature and pressure against saturation and critical-point limits,
 * and fills a CheckRangeResult with the allowed temperature and pressure bands and the message ids
 * to show. Validate first calls the base class's SetRangeByFluidParams with the fluid parameters.
 * It then tests the temperature zones in order and hands the first matching zone to one Block
 * helper. Temperature limits derived from tcR subtract 459.67, the Rankine-to-Fahrenheit offset.
 * Block17_or_26_or_28 is the shared fallback: it hands range calculation to the base class's
 * EnablePressureTemperatureMinMax.
 */
namespace Velledex.EA.FlowAppLogic
{
    using System;
    using Velledex.Common;
    using Velledex.Common.ReferenceEquations;
    using Velledex.EA.Entities;

    /// <summary>
    /// Picks the allowed tnom band from tnom's position against Tsat(12), 0.8*Tc, Tsat(0.975*pc),
    /// 1.02*Tc and the upper limit min(1562, tMaxDippr).
    /// </summary>
    public class DBGasExtendedTnomValidator : DBGasExtendedValidatorBase
    {
        public DBGasExtendedTnomValidator(FluidParams fp, DBGasSaturationTemperature tSat, double tMaxDippr)
            : base(fp, tSat, tMaxDippr)
        {
        }

        /// <summary>
        /// Each zone test casts both sides to float, so values that differ only in low-order double
        /// digits compare as equal at the zone edges.
        /// </summary>
        public override CheckRangeResult Validate(FluidParams fp)
        {
            // Called before any field is read, so the zone tests below use values that match this
            // fp.
            this.SetRangeByFluidParams(fp);
            CheckRangeResult checkResult = new CheckRangeResult();

            // 31
            if ((float)this.tnom <= (float)Tsat(12.0) || (float)this.tnom >= (float)Math.Min(1562.0, this.tMaxDippr))
            {
                // Outside the outer limits, the upper temperature limit is set here. Block31_35
                // then chooses the lower limit from pnom, and Block4 turns pressure validation
                // off, so only the temperature dialog applies.
                checkResult.TnomValidation.MaxValue1 = Math.Min(1562.0, this.tMaxDippr);
                Block31_35(checkResult);

                // 4
                Block4(checkResult);

                return checkResult;
            }
            else
            // 6
            if ((float)this.tnom <= (float)(0.8 * this.tcR - 459.67)) // #7
            {
                // Example: tcR = 600 gives 0.8 * 600 - 459.67 = 20.33, so a tnom above Tsat(12)
                // and up to 20.33 lands in this zone.
                Block7(checkResult);
                return checkResult;
            }
            else
            if ((float)(0.8 * this.tcR - 459.67) < (float)this.tnom && (float)this.tnom < (float)Tsat(0.975 * this.pc)) // #19
            {
                // This zone is open at both ends: above 0.8*Tc and below Tsat(0.975*pc).
                return Block19(checkResult);
            }
            else
            if ((float)Tsat(0.975 * this.pc) <= (float)this.tnom && (float)this.tnom <= (float)(1.02 * this.tcR - 459.67)) // #17 Or #26 : #28
            {
                // pnom is inside the critical band, so the user must leave it via one of the two
                // pressure sub-ranges.
                if ((float)(0.975 * this.pc) <= (float)this.pnom && (float)this.pnom <= (float)(1.025 * this.pc)) // #26:#28
                {
                    // pnom lies within 2.5 percent of pc. With pc = 500 that band is 487.5 to
                    // 512.5, and Block24_25 offers the pressure ranges on either side of it.
                    Block24_25(checkResult);
                }
                else // #17 : #28
                {
                    Block17_or_26_or_28(checkResult);
                }

                return checkResult;
            }
            else
            {
                // Above 1.02*Tc, or any case the earlier tests miss, the base class computes the
                // ranges.
                Block17_or_26_or_28(checkResult);
                return checkResult;
            }
        }

        // #31:35
        private void Block31_35(CheckRangeResult check)
        {
            // A subcritical pnom takes its lower limit from saturation at pnom, floored at
            // Tsat(12).
            if ((float)this.pnom < (float)(0.975 * this.pc)) // #35
            {
                check.TnomValidation.MinValue1 = Math.Max(
                    this.tSat.Calculate(12.0),
                    this.tSat.Calculate(this.pnom));
            }
            else // #32 : #33 : #34
            {
                // At or above 0.975*pc, the lower limit is 1.02*Tc inside the critical band and
                // 0.8*Tc above 1.025*pc.
                if ((float)(0.975 * this.pc) <= (float)this.pnom
                    && (float)this.pnom <= (float)(1.025 * this.pc)) // #32
                {
                    check.TnomValidation.MinValue1 = 1.02 * this.tcR - 459.67;
                }
                else // #33 : #34
                {
                    check.TnomValidation.MinValue1 = 0.8 * this.tcR - 459.67;
                }
            }
        }

        //#24:25
        private void Block24_25(CheckRangeResult check)
        {
            // Pressure gets two ranges, 0.5 to 0.975*pc and 1.025*pc to 6170, which skip the
            // critical band. Temperature starts at 1.02*Tc.
            check.PnomValidation.MinValue1 = 0.5;
            check.PnomValidation.MaxValue1 = 0.975 * this.pc;
            check.PnomValidation.MinValue2 = 1.025 * this.pc;
            // 6170 is the same upper pressure bound used by
            // ValidatePressureForVersionBeforeNist14.
            check.PnomValidation.MaxValue2 = 6170;
            check.TnomValidation.MinValue1 = 1.02 * this.tcR - 459.67;
            check.TnomValidation.MaxValue1 = Math.Min(1562.0, this.tMaxDippr);
            check.PnomValidation.Enabled = true;
            check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.PnomGeneralTnom;
            check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.PnomGeneralTnomTooltip;
            check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;
        }

        //#19
        private CheckRangeResult Block19(CheckRangeResult check)
        {
            // TsatMin caps the pressure at pc, so Tsat is never evaluated past the critical
            // pressure.
            if (LessOrEqualS(this.tnom, TsatMin(this.pnom, this.pc)) && LessOrEqualS(this.pnom, 1.025 * this.pc))
            {
                // Reached only when tnom is at or below saturation at pnom (capped at pc) and pnom
                // is not above 1.025*pc. The first pressure range ends at Psat(tnom), and the
                // second starts past the critical band.
                check.PnomValidation.MinValue1 = 0.5;
                check.PnomValidation.MaxValue1 = Psat(this.tnom);
                check.PnomValidation.MinValue2 = 1.025 * this.pc;
                check.PnomValidation.MaxValue2 = 6170;
                // pnom is floored at 12, so the lower temperature limit is never below saturation
                // at 12.
                check.TnomValidation.MinValue1 = TsatMin(Math.Max(this.pnom, 12.0), this.pc);
                check.TnomValidation.MaxValue1 = Math.Min(1562.0, this.tMaxDippr);
                check.PnomValidation.Enabled = true;
                check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.PnomGeneralTnom;
                check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.PnomGeneralTnomTooltip;
                check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;
            }
            else
            {
                Block17_or_26_or_28(check);
            }

            return check;
        }

        //#7
        private void Block7(CheckRangeResult check)
        {
            // This is the same saturation test as in Block19, but with no pressure cap. If tnom is
            // above saturation, control falls back to the base-class calculation.
            if (LessOrEqualS(this.tnom, TsatMin(this.pnom, this.pc)))
            {
                // The lower pressure limit is kept positive, at 0.5.
                check.PnomValidation.MinValue1 = 0.5; // cannot be 0
                check.PnomValidation.MaxValue1 = Psat(this.tnom);

                // The three pnom cases (below, inside and above the 0.975*pc to 1.025*pc band)
                // differ only in the lower temperature limit: Tsat(max(12, pnom)), 1.02*Tc or
                // 0.8*Tc. Each case ends in Block12.
                if ((float)(this.pnom) < (float)(0.975 * this.pc))// #9
                {
                    check.TnomValidation.MinValue1 = Tsat(Math.Max(12.0, this.pnom));
                    check.TnomValidation.MaxValue1 = Math.Min(1562.0, this.tMaxDippr);

                    Block12(check);
                }
                else
                {
                    if ((float)(0.975 * this.pc) <= (float)this.pnom && (float)(this.pnom) <= (float)(1.025 * this.pc)) // 10
                    {
                        check.TnomValidation.MinValue1 = 1.02 * this.tcR - 459.67;
                        check.TnomValidation.MaxValue1 = Math.Min(1562.0, this.tMaxDippr);

                        Block12(check);
                    }
                    else
                    if ((float)(1.025 * this.pc) < (float)(this.pnom)) // #11
                    {
                        check.TnomValidation.MinValue1 = 0.8 * this.tcR - 459.67;
                        check.TnomValidation.MaxValue1 = Math.Min(1562.0, this.tMaxDippr);

                        Block12(check);
                    }
                }
            }
            else
            {
                Block17_or_26_or_28(check);
            }
        }

        //#17:#26:#28
        private void Block17_or_26_or_28(CheckRangeResult check)
        {
            // Turns tooltips off on both fields and marks the result with CalcRange before the
            // base class fills in the limits.
            check.PnomValidation.TooltipUsed = false;
            check.TnomValidation.TooltipUsed = false;
            check.PnomValidation.Enabled = true;
            check.CalcRange = true;
            this.EnablePressureTemperatureMinMax(check);
        }

        // #4
        private void Block4(CheckRangeResult check)
        {
            // Used only on the outer-limit path. Pressure validation is switched off there, so the
            // temperature message alone is shown.
            check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.GeneralTnom;
            check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;
            check.PnomValidation.Enabled = false;
            check.PnomValidation.TooltipUsed = false;
        }

        // #12
        private void Block12(CheckRangeResult check)
        {
            // Shared ending of the three Block7 pressure cases. Pressure validation is enabled,
            // and its dialog uses the minimum-temperature message.
            check.PnomValidation.Enabled = true;
            check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.PnomGeneralTmin;
            check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;
            check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;
        }
    }
}
