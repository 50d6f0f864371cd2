/*
 * Checks the minimum temperature. A tmin below 32, or not under tnom, is out of bounds. A tmin
 * above saturation at pmin also gets a Pmin range. Otherwise the other fields are enabled and
 * tooltips cleared. The legacy entry point first pulls a tmin lying up to 0.1 above the saturation
 * limit back just under it.
 */
using System;
using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
	public class DBLiquidWaterExtendedTminValidator : SteamWaterExtendedValidatorBase
	{

		public DBLiquidWaterExtendedTminValidator(FluidParams fp) : base(fp)
		{
		}

		public CheckRangeResult ValidateForVersionBefore63()
		{
			// The same snapping as for tmax, driven by pmin. A tmin exceeding min(Tsat(pmin), 690)
			// by at most 0.1 becomes min(Tsat(pmin) - 0.001, 690); anything further above is left
			// unchanged.
			if ((float)tmin > (float) System.Math.Min(Tsat((float)pmin), 690) && LessOrEqualS(Math.Abs((float)System.Math.Min((float)Tsat(pmin), 690) - (float)tmin), 0.1))
			{
				tmin = (float) System.Math.Min((float) Tsat((float) pmin) - 0.001f, 690f);
			}
			return Validate();
		}

		public override CheckRangeResult Validate()
		{
			if ((float) tmin < 32f || MoreOrEqualS(tmin, tnom))
			{
				Block3();
				return check;
			}
			// This test uses Tsat(pmin) without the 3200 cap, while the reported upper bounds
			// apply the cap.
			if ((float) tmin > (float) Tsat(pmin))
			{
				Block5();
				return check;
			}

			Block7();
			return check;
		}

        private void Block7()
        {
            // Block 7

            check.PminValidation.Enabled = true;
            check.PmaxValidation.Enabled = true;
            check.TmaxValidation.Enabled = true;

            ClearAllTooltips();
        }

        private void Block5()
        {
            // Block 5

            check.PmaxValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;
            check.PminValidation.Enabled = true;

            check.TminValidation.DialogMessageId = CheckRangeResult.MessageId.Outside1;
            check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
            check.TminValidation.MinValue1 = 32;
            // Also capped by tnom, so the suggested tmin never exceeds nominal.
            check.TminValidation.MaxValue1 = System.Math.Min(tnom, Tsat(System.Math.Min(pmin, 3200)));

            check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
            check.PminValidation.MinValue1 = 0.5;
            check.PminValidation.MaxValue1 = pnom;
        }

        private void Block3()
        {
            // Block 3

            check.PminValidation.Enabled = false;
            check.PmaxValidation.Enabled = false;
            check.TmaxValidation.Enabled = false;

            check.TminValidation.DialogMessageId = CheckRangeResult.MessageId.Range3;
            check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
            check.TminValidation.MinValue1 = 32;
            check.TminValidation.MaxValue1 = System.Math.Min(tnom, Tsat(System.Math.Min(pmin, 3200)));
        }
	}
}
