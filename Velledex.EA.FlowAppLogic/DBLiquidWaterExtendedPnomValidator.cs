/*
 * Checks the nominal pressure, choosing its rules by tnom. When tnom is NaN or below Tsat(0.5),
 * only the exclusive bounds 0.5 and 6170 apply. Otherwise pnom must also exceed the saturation
 * pressure at tnom. Each outcome sets which fields are enabled, which messages and ranges are
 * shown, and whether CalcRange is set.
 */
using System;
using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
	public class DBLiquidWaterExtendedPnomValidator : SteamWaterExtendedValidatorBase
	{

		public DBLiquidWaterExtendedPnomValidator(FluidParams fp) : base(fp)
		{
		}

		public override CheckRangeResult Validate()
		{
			// NaN is tested explicitly because a float comparison with NaN is always false, so the
			// second test alone would not catch it.
			if (double.IsNaN(tnom) || (float) tnom < (float)Tsat(0.5))
			{
			    // Block 3
			    if (LessOrEqualS(pnom, 0.5) || MoreOrEqualS(pnom, 6170.0))
			    {
			        Block4();
			        return check;
			    }
			    Block5();
                // Accepting pnom while tnom is NaN enables Tnom but does not request a range
                // calculation.
                if (!double.IsNaN(tnom))
                    check.CalcRange = true;
                return check;
			}

			if (MoreOrEqualS(tnom, Tsat(0.5)))
			{
                if (LessOrEqualS(pnom, 0.5) || MoreOrEqualS(pnom, 6170.0))
                {
                    Block10();
                    return check;
                }
                // A pnom at or below Psat(tnom) is rejected, and Psat(tnom)..6170 is offered as
                // the range.
                if (LessOrEqualS(pnom, Psat(tnom)))
                {
                    Block12();
                    return check;
                }

                Block13();
                return check;
			}
			// Reached only if tnom passed the float test above but MoreOrEqualS still returns
			// false against Tsat(0.5).
			throw new System.ApplicationException("Pnom valdation is failed: Block 14");
		}

        private void Block13()
        {
            // Block 13
            check.TnomValidation.Enabled = true;

            check.PnomValidation.TooltipUsed = false;
            check.TnomValidation.TooltipUsed = false;
            check.CalcRange = true;
        }

        private void Block12()
        {
            // Block 12

            check.TnomValidation.Enabled = true;
            check.TnomValidation.TooltipUsed = false;

            check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.Outside1;
            check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
            check.TnomValidation.MinValue1 = 32;
            // The upper limit is saturation at pnom, with the pressure capped at 3200, and never
            // above 690.
            check.TnomValidation.MaxValue1 = System.Math.Min(Tsat(System.Math.Min(pnom, 3200)), 690);

            check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
            check.PnomValidation.MinValue1 = Psat(tnom);
            check.PnomValidation.MaxValue1 = 6170;
        }

        private void Block10()
        {
            // Block 10

            check.TnomValidation.Enabled = false;
            check.TnomValidation.TooltipUsed = false;

            check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.Range3;
            check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
            check.PnomValidation.MinValue1 = Psat(tnom);
            check.PnomValidation.MaxValue1 = 6170;
        }

        private void Block5()
        {
            // Block 5
            check.TnomValidation.Enabled = true;
            check.PnomValidation.TooltipUsed = false;
            check.TnomValidation.TooltipUsed = false;
        }

        private void Block4()
        {
            // Block 4
            check.TnomValidation.Enabled = false;
            check.TnomValidation.TooltipUsed = false;

            check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.Range3;
            check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
            check.PnomValidation.MinValue1 = 0.5;
            check.PnomValidation.MaxValue1 = 6170;
        }
	}
}
