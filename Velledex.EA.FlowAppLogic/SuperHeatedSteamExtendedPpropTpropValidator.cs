/*
 * Checks a property temperature against TLowerBound(p) for a given property pressure: below that
 * bound it clears CalcRange and sets the Tprop range TLowerBound(p) to tmax, otherwise it hides
 * the Pprop and Tprop tooltips and sets CalcRange.
 */
namespace Velledex.EA.FlowAppLogic
{
	using Velledex.Common;
	using Velledex.EA.Entities;
	
	public class SuperHeatedSteamExtendedPpropTpropValidator : SteamWaterExtendedValidatorBase
	{
		#region Construction

		public SuperHeatedSteamExtendedPpropTpropValidator(FluidParams fp)
			: base(fp)
		{
		}

		#endregion

		public CheckRangeResult ValidatePpropTprop(double p, double t)
		{
			if ((float)t < (float)TLowerBound(p))
			{
				check.CalcRange = false;

				check.TpropValidation.DialogMessageId = CheckRangeResult.MessageId.TemperatureOutsideRange;
				check.TpropValidation.MinValue1 = TLowerBound(p);
				check.TpropValidation.MaxValue1 = tmax;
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
