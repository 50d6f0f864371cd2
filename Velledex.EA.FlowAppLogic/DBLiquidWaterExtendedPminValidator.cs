/*
 * Checks the entered minimum pressure, with three outcomes mirroring the maximum-pressure check.
 * The outcomes are: below 0.5 or not under pnom, below saturation at tmin, or accepted. A rejected
 * value disables dependent fields and writes an allowed range into the check result. An accepted
 * value re-enables the fields and clears tooltips.
 */
using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
	public class DBLiquidWaterExtendedPminValidator : SteamWaterExtendedValidatorBase
	{

		public DBLiquidWaterExtendedPminValidator(FluidParams fp) : base(fp)
		{
		}

        public override CheckRangeResult Validate()
        {
            // pmin of exactly 0.5 passes, because only values below 0.5 at float precision fail;
            // pmin equal to pnom fails.
            if ((float) pmin < 0.5f || MoreOrEqualS(pmin, pnom))
            {
                Block3();
                return check;
            }
            if ((float) pmin < (float) Psat(tmin))
            {
                Block4();
                return check;
            }

            Block6();
            return check;
        }

        private void Block6()
        {
            // Block 6

            check.PmaxValidation.Enabled = true;
            check.TminValidation.Enabled = true;
            check.TmaxValidation.Enabled = true;

            ClearAllTooltips();
        }

        private void Block4()
        {
            // Block 4

            check.PmaxValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;
            check.TminValidation.Enabled = true;

            check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.Range4;
            check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
            // The lower bound is 0.5, raised to Psat(tmin) when that is higher.
            check.PminValidation.MinValue1 = System.Math.Max(0.5, Psat(tmin));
            check.PminValidation.MaxValue1 = pnom;

            check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
            check.TminValidation.MinValue1 = 32;
            // Tsat is evaluated at a pressure no higher than 3200, and the result is also capped
            // by tnom so the suggested tmin stays below nominal.
            check.TminValidation.MaxValue1 = System.Math.Min(tnom, Tsat(System.Math.Min(pmin, 3200)));
        }

        private void Block3()
        {
            // Block 3

            check.PmaxValidation.Enabled = false;
            check.TminValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;

            check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.Range3;
            check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
            check.PminValidation.MinValue1 = System.Math.Max(0.5, Psat(tmin));
            check.PminValidation.MaxValue1 = pnom;
        }
	}
}
