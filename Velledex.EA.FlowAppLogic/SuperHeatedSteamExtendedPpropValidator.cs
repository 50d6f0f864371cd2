/*
 * Checks a property pressure against the request's pmin and pmax, compared as floats and inclusive
 * at both ends: outside that range it clears CalcRange and sets the Pprop tooltip range, otherwise
 * it hides the tooltip and sets CalcRange.
 */
namespace Velledex.EA.FlowAppLogic
{
	using Velledex.Common;
	using Velledex.EA.Entities;
	
	public class SuperHeatedSteamExtendedPpropValidator : SteamWaterExtendedValidatorBase
	{
		#region Construction

		public SuperHeatedSteamExtendedPpropValidator(FluidParams fp) : base(fp)
		{
		}

		#endregion

		public CheckRangeResult ValidatePprop(double p)
		{
			if ((float)p < (float)pmin || (float)p > (float)pmax)
			{
				check.CalcRange = false;

				check.PpropValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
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
