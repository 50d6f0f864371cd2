/*
 * Checks a point for property calculation. If t is above Tsat(p), calculation is blocked and
 * tmin..Tsat(p) is reported; otherwise tooltips are cleared and calculation is allowed.
 */
using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
	public class DBLiquidWaterExtendedPpropTpropValidator : SteamWaterExtendedValidatorBase
	{

		public DBLiquidWaterExtendedPpropTpropValidator(FluidParams fp) : base(fp)
		{
		}

		public CheckRangeResult ValidatePpropTprop(double p, double t)
		{
			// t exactly equal to Tsat(p) is accepted.
			if (t > Tsat(p))
			{
			    check.CalcRange = false;
			    check.TpropValidation.DialogMessageId = CheckRangeResult.MessageId.Outside1;
			    check.TpropValidation.MinValue1 = tmin;
			    check.TpropValidation.MaxValue1 = Tsat(p);
			}
			else
			{
			    check.PpropValidation.TooltipUsed = false;
			    check.TpropValidation.TooltipUsed = false;
			    check.CalcRange = true;
			}
			return check;
		}
	}
}
