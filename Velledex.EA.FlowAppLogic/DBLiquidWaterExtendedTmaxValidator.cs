/*
 * Checks the maximum temperature. A tmax not above tnom, or above 690, is out of bounds. A tmax
 * above saturation at pmax (with pressure capped at 3200) also gets a Pmax range. Otherwise the
 * fields are enabled and tooltips cleared. The legacy entry point first snaps a tmax lying just
 * above the limit to just under it.
 */
using System;
using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
	public class DBLiquidWaterExtendedTmaxValidator : SteamWaterExtendedValidatorBase
	{

		public DBLiquidWaterExtendedTmaxValidator(FluidParams fp) : base(fp)
		{
		}


		/// <summary>
		/// Let L = min(Tsat(pmax), 690). If tmax exceeds L by at most 0.1, it is replaced by
		/// min(Tsat(pmax) - 0.001, 690) before the normal check. E.g. with L below 690, tmax = L +
		/// 0.05 becomes L - 0.001. Larger excesses are left for Validate to reject.
		/// </summary>
		public CheckRangeResult ValidateForVersionBefore63()
		{
			if ((float)tmax > (float) System.Math.Min(Tsat(pmax), 690) && LessOrEqualS(Math.Abs((float) System.Math.Min(Tsat((float) pmax), 690) - tmax), 0.1))
			{
				tmax = (float) System.Math.Min((float) Tsat((float) pmax) - 0.001f, 690f);
			}
			return Validate();
		}

		public override CheckRangeResult Validate()
		{
            if (LessOrEqualS(tmax, tnom) || (float)tmax > 690.0f)
            {
                Block3();
                return check;
            }
            // The pressure passed to Tsat is capped at 3200, so above that pmax the saturation
            // test uses Tsat(3200).
            if ((float)tmax > (float) Tsat(System.Math.Min((float)pmax, 3200.0f)))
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
			check.TminValidation.Enabled = true;

			ClearAllTooltips();
		}

		private void Block5()
		{
			// Block 5

			check.PminValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			check.PmaxValidation.Enabled = true;

			check.TmaxValidation.DialogMessageId = CheckRangeResult.MessageId.Outside1;
			check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
			check.TmaxValidation.MinValue1 = tnom;
			check.TmaxValidation.MaxValue1 = System.Math.Min(Tsat(System.Math.Min(pmax, 3200)), 690);

			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
			// The suggested pmax must be at least the saturation pressure at the current tmax and
			// not below pnom.
			check.PmaxValidation.MinValue1 = System.Math.Max(pnom, Psat(tmax));
			check.PmaxValidation.MaxValue1 = 6170;
		}

		private void Block3()
		{
			// Block 3

			check.PminValidation.Enabled = false;
			check.PmaxValidation.Enabled = false;
			check.TminValidation.Enabled = false;

			check.TmaxValidation.DialogMessageId = CheckRangeResult.MessageId.Range3;
			check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
			check.TmaxValidation.MinValue1 = tnom;
			check.TmaxValidation.MaxValue1 = System.Math.Min(Tsat(System.Math.Min(pmax, 3200)), 690);
		}
	}
}
