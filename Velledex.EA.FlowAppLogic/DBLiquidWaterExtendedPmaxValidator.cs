/*
 * Checks the entered maximum pressure and fills the shared check result. If pmax is out of bounds,
 * the other range fields are disabled and the allowed range is reported. If pmax is below
 * saturation at tmax, a Tmax range is offered as well. If pmax is accepted, the other fields are
 * re-enabled and tooltips cleared.
 */
using Velledex.Common;
using Velledex.Common.Calc;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
	public class DBLiquidWaterExtendedPmaxValidator : SteamWaterExtendedValidatorBase
	{

		public DBLiquidWaterExtendedPmaxValidator(FluidParams fp) : base(fp)
		{
		}

		public override CheckRangeResult Validate()
		{
			// Compared at float precision. E.g. pnom 100 with pmax 90 fails this test, while pmax
			// of exactly 6170 passes it.
			if (LessOrEqualS(pmax, pnom) || (float)pmax > 6170.0f)
			{
				Block3();
				return check;
			}
			if ((float)pmax < (float)Psat(tmax))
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
			check.TminValidation.Enabled = true;
			check.TmaxValidation.Enabled = true;

			ClearAllTooltips();
		}

		private void Block5()
		{
			// Block 5

			check.PminValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			check.TmaxValidation.Enabled = true;

			check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.Range4;
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
			// The lower bound is the higher of pnom and the saturation pressure at tmax.
			check.PmaxValidation.MinValue1 = System.Math.Max(pnom, Psat(tmax));
			check.PmaxValidation.MaxValue1 = 6170;

			check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
			check.TmaxValidation.MinValue1 = tnom;
			check.TmaxValidation.MaxValue1 = System.Math.Min(Tsat(System.Math.Min(pmax, 3200)), 690);
		}

		private void Block3()
		{
			// Block 3

			check.PminValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			check.TmaxValidation.Enabled = false;

			check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.Range3;
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
			check.PmaxValidation.MinValue1 = System.Math.Max(pnom, Psat(tmax));
			check.PmaxValidation.MaxValue1 = 6170;
		}
	}
}
