/*
 * Checks a property pressure against the stored pmin..pmax, with both bounds inclusive. Outside
 * the range, calculation is blocked and the range reported; inside it, the tooltip is cleared and
 * calculation allowed.
 */
using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
	public class DBLiquidWaterExtendedPpropValidator : SteamWaterExtendedValidatorBase
	{

		public DBLiquidWaterExtendedPpropValidator(FluidParams fp) : base(fp)
		{
		}

		public CheckRangeResult ValidatePprop(double p)
		{
		    if (p < pmin || p > pmax)
		    {
		        check.CalcRange = false;
		        check.PpropValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
		        check.PpropValidation.MinValue1 = pmin;
		        check.PpropValidation.MaxValue1 = pmax;
		    }
		    else
		    {
		        check.PpropValidation.TooltipUsed = false;
		        check.CalcRange = true;
		    }
		    return check;
		}
	}
}
