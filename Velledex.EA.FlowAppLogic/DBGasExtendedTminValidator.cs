/*
 * Picks the feedback for the minimum-temperature field of a gas range check, based on where the
 * pressure range sits relative to the band from 0.975pc to 1.025pc around the critical pressure.
 * Validate first copies the six range values from the FluidParams through the base class. It then
 * walks a decision tree on pmin, pmax, pnom and tmin and hands one fresh CheckRangeResult to
 * exactly one Block method. That Block either fills in an allowed window, message ids and enable
 * flags, or marks the result for curve-fit accuracy evaluation, and returns the same object. Every
 * comparison is made on values cast to float.
 */
namespace Velledex.EA.FlowAppLogic
{
    using System;
    using Velledex.Common;
    using Velledex.Common.Calc;
    using Velledex.Common.ReferenceEquations;
    using Velledex.EA.Entities;

    public class DBGasExtendedTminValidator : DBGasExtendedValidatorBase
    {
        public DBGasExtendedTminValidator(FluidParams fp, DBGasSaturationTemperature tSat, double tMaxDippr)
            : base(fp, tSat, tMaxDippr)
        {
        }

        public override CheckRangeResult Validate(FluidParams fp)
        {
            // Must run before any comparison, because the range fields stay zero or keep stale
            // values from an earlier call until this copies them from fp.
            this.SetRangeByFluidParams(fp);
            CheckRangeResult checkResult = new CheckRangeResult();

            // The pressure range straddles the band. Example with pc = 1000: pmin = 900 and pmax =
            // 1100 pass both tests (900 < 1025 and 1100 > 975). Then pnom = 950 is below 975, so
            // the choice rests on tmin compared with Tsat(pmin) and tnom.
            if ((float)this.pmin < (float)(1.025 * this.pc) && (float)this.pmax > (float)(0.975 * this.pc)) // #12
            {
                if ((float)this.pnom < (float)(0.975 * this.pc))
                {
                    // A tmin at or above tnom is routed here together with a tmin that is too low,
                    // so both get the window from the 1.02Tc bound up to tnom.
                    if ((float)this.tmin < (float)Tsat(this.pmin) || Calculator.MoreOrEqualS((float)this.tmin, (float)this.tnom)) // #12
                    {
                        return Block12(checkResult);
                    }
                    else
                    if ((float)Tsat(this.pmin) < (float)this.tmin && (float)this.tmin < (float)(1.02 * this.tcR - 459.67)) // #10
                    {
                        // Reached only when tmin lies strictly between Tsat(pmin) and the 1.02Tc
                        // bound, after the float cast.
                        return Block10(checkResult);
                    }
                    else // #14
                    {
                        // Also reached when tmin equals Tsat(pmin) after the float cast, because
                        // that case fails both tests above.
                        return Block14(checkResult);
                    }
                }
                else
                if (Calculator.LessOrEqualS((float)(0.975 * this.pc), (float)this.pnom) && Calculator.LessOrEqualS((float)this.pnom, (float)(1.025 * this.pc)))
                {
                    // With pnom inside the band, any tmin below the 1.02Tc bound is rejected, so
                    // Block28 is the only outcome that accepts tmin.
                    if ((float)this.tmin < (float)(1.02 * this.tcR - 459.67) || Calculator.MoreOrEqualS((float)this.tmin, (float)this.tnom)) // #27
                    {
                        return Block27(checkResult);
                    }
                    else // #28
                    {
                        return Block28(checkResult);
                    }
                }
                else
                {
                    // With pnom above the band, the floor drops to the 0.8Tc bound. A tmin under
                    // it still goes to Block27, whose window starts at the 1.02Tc bound.
                    if ((float)this.tmin < (float)(0.8 * this.tcR - 459.67) || Calculator.MoreOrEqualS((float)this.tmin, (float)this.tnom)) // #27
                    {
                        return Block27(checkResult);
                    }
                    else
                    if (Calculator.MoreOrEqualS((float)this.tmin, (float)(0.8 * this.tcR - 459.67)) && (float)this.tmin < (float)(1.02 * this.tcR - 459.67)) // #8
                    {
                        // For tmin between the two bounds, Block8 offers raising pmin above the
                        // band as the way to accept it.
                        return Block8(checkResult);
                    }
                    else // #31
                    {
                        return Block31(checkResult);
                    }
                }
            }
            else
            if (Calculator.LessOrEqualS((float)this.pmax, (float)(0.975 * this.pc))) // #17
            {
                // The whole pressure range is at or below 0.975pc. Tsat(12.0) acts as the fixed
                // lowest tmin in this branch.
                if ((float)this.tmin < (float)Tsat(12.0) || Calculator.MoreOrEqualS((float)this.tmin, (float)this.tnom)) // #18
                {
                    return Block17(checkResult);
                }
                else
                if ((float)this.tmin < (float)Tsat(this.pmin))// #24
                {
                    // tmin clears the fixed floor but is below the saturation temperature at pmin,
                    // so Block24 offers lowering pmin instead.
                    return Block24(checkResult);
                }
                else // #21
                {
                    return Block21(checkResult);
                }
            }
            else // #20
            {
                // Reached only when pmax > 0.975pc and pmin >= 1.025pc, so the range lies wholly
                // above the band and only the 0.8Tc floor and tnom apply.
                if ((float)this.tmin < (float)(0.8 * this.tcR - 459.67) || Calculator.MoreOrEqualS((float)this.tmin, (float)this.tnom)) // # 20
                {
                    return Block20(checkResult);
                }
                else // #21
                {
                    return Block21(checkResult);
                }
            }
        }

        // #20
        private CheckRangeResult Block20(CheckRangeResult check)
        {
            // Reports that tmin must lie from the 0.8Tc bound to tnom, and turns off the pmin,
            // pmax and tmax checks. TminValidation.Enabled is left as CheckRangeResult sets it.
            check.TminValidation.MinValue1 = 0.8 * this.tcR - 459.67;
            check.TminValidation.MaxValue1 = this.tnom;
            check.TminValidation.DialogMessageId = CheckRangeResult.MessageId.GeneralDBOrReliefGasTminFromPminTooltip;
            check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;
            check.PminValidation.Enabled = false; 
            check.PmaxValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;
            return check;
        }

        // #21
        private CheckRangeResult Block21(CheckRangeResult check)
        {
            // Accepting outcome: sets no window, hides the pmin and tmin tooltips, enables the
            // other three checks and requests curve-fit accuracy evaluation.
            check.PminValidation.TooltipUsed = false;
            check.TminValidation.TooltipUsed = false;
            check.PminValidation.Enabled = true;
            check.PmaxValidation.Enabled = true;
            check.TmaxValidation.Enabled = true;

            check.EvaluateCurveFitAccuracy = true;
     
            return check;
        }

        // #24
        private CheckRangeResult Block24(CheckRangeResult check)
        {
            // Offers two ways out. One is lowering pmin to Psat(tmin), the pressure whose
            // saturation temperature is tmin, with 0.5 as the floor. The other is raising tmin to
            // the saturation temperature of the larger of 12.0 and pmin. Only the pmin check is
            // switched on.
            check.PminValidation.MinValue1 = 0.5;
            check.PminValidation.MaxValue1 = Psat(this.tmin);
            check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.PnomGeneralTmin;
            check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;

            check.TminValidation.MinValue1 = Tsat(Math.Max(12.0, this.pmin));
            check.TminValidation.MaxValue1 = this.tnom;
            check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;

            check.PminValidation.Enabled = true;
            check.PmaxValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;
            return check;
        }

        // #17
        private CheckRangeResult Block17(CheckRangeResult check)
        {
            // Uses the same tmin window as Block24, but turns all pressure checks off, so tmin
            // alone is flagged.
            check.TminValidation.MinValue1 = Tsat(Math.Max(12.0, this.pmin));
            check.TminValidation.MaxValue1 = this.tnom;
            check.TminValidation.DialogMessageId = CheckRangeResult.MessageId.GeneralDBOrReliefGasTminFromPminTooltip;
            check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;

            check.PminValidation.Enabled = false;
            check.PmaxValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;
            return check;
        }

        // #8
        private CheckRangeResult Block8(CheckRangeResult check)
        {
            // The pmin window from 1.025pc to pnom moves the whole range above the band, where the
            // lower 0.8Tc floor applies. The other way out is a tmin of at least the 1.02Tc bound.
            check.PminValidation.MinValue1 = 1.025 * this.pc;
            check.PminValidation.MaxValue1 = this.pnom;
            check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.PnomGeneralTmin;
            check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;
            
            check.TminValidation.MinValue1 = 1.02 * this.tcR - 459.67;
            check.TminValidation.MaxValue1 = this.tnom;
            check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;

            check.PminValidation.Enabled = true;
            check.PmaxValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;
            return check;
        }

        // #28
        private CheckRangeResult Block28(CheckRangeResult check)
        {
            // Accepting outcome like Block21, except that only the tmin tooltip is hidden and the
            // pmin tooltip setting is left unchanged.
            check.TminValidation.TooltipUsed = false;
            check.PminValidation.Enabled = true;
            check.PmaxValidation.Enabled = true;
            check.TmaxValidation.Enabled = true;
            check.EvaluateCurveFitAccuracy = true;

            return check;
        }

        // #31
        private CheckRangeResult Block31(CheckRangeResult check)
        {
            // Sets the same values as Block21.
            check.TminValidation.TooltipUsed = false;
            check.PminValidation.TooltipUsed = false;
            check.PminValidation.Enabled = true;
            check.PmaxValidation.Enabled = true;
            check.TmaxValidation.Enabled = true;
            check.EvaluateCurveFitAccuracy = true;

            return check;
        }

        // #27
        private CheckRangeResult Block27(CheckRangeResult check)
        {
            // Window from the 1.02Tc bound to tnom, with pressure and tmax checks off. Both the
            // pnom-inside-band and pnom-above-band failures end here.
            check.TminValidation.MinValue1 = 1.02 * this.tcR - 459.67;
            check.TminValidation.MaxValue1 = this.tnom;
            check.TminValidation.DialogMessageId = CheckRangeResult.MessageId.GeneralDBOrReliefGasTminFromPminTooltip;
            check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;
  
            check.PminValidation.Enabled = false;
            check.PmaxValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;
            return check;
        }

        // #14
        private CheckRangeResult Block14(CheckRangeResult check)
        {
            // Accepting outcome that changes no Enabled flag, unlike Block21, Block28 and Block31.
            // It hides the tmin and pmax tooltips rather than the pmin one.
            check.TminValidation.TooltipUsed = false;

            check.PmaxValidation.TooltipUsed = false;
            check.EvaluateCurveFitAccuracy = true;

            return check;
        }

        // #10
        private CheckRangeResult Block10(CheckRangeResult check)
        {
            // The pmax window from pnom to 0.975pc pulls the top of the range below the band. The
            // other way out is a tmin of at least the 1.02Tc bound. Only the pmax check is
            // enabled.
            check.PmaxValidation.MinValue1 = this.pnom;
            check.PmaxValidation.MaxValue1 = 0.975 * this.pc;
            check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.PnomGeneralTmin;
            check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;

            check.TminValidation.MinValue1 = 1.02 * this.tcR - 459.67;
            check.TminValidation.MaxValue1 = this.tnom;
            check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;

            check.PmaxValidation.Enabled = true;
            check.PminValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;
            return check;
        }

        // #12
        private CheckRangeResult Block12(CheckRangeResult check)
        {
            // Sets the same values as Block27, for the straddling range with pnom below the band.
            check.TminValidation.MinValue1 = 1.02 * this.tcR - 459.67;
            check.TminValidation.MaxValue1 = this.tnom;
            check.TminValidation.DialogMessageId = CheckRangeResult.MessageId.GeneralDBOrReliefGasTminFromPminTooltip;
            check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.INTERNAL;

            check.PminValidation.Enabled = false;
            check.PmaxValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;

            return check;
        }
    }
}
