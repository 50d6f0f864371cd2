/*
 * Checks the maximum pressure of a superheated-steam request against limits that depend on tmin,
 * tmax and pnom, and records the outcome in the check object inherited from
 * SteamWaterExtendedValidatorBase. Validate picks one of four regions, then calls one Block method
 * or the success helper. A Block method writes the Pmax dialog and tooltip message ids and the
 * allowed Pmax range, and sets which other validations stay enabled. The plain out-of-range blocks
 * disable Pmin, Tmin and Tmax and clear all tooltips. The correlation blocks keep Tmax enabled and
 * give it a range as well.
 */
namespace Velledex.EA.FlowAppLogic
{
	using Velledex.Common;
	using Velledex.EA.Entities;
	using System;

	public class SuperHeatedSteamExtendedPmaxValidator : SteamWaterExtendedValidatorBase
	{
		#region Construction

		public SuperHeatedSteamExtendedPmaxValidator(FluidParams fp)
			: base(fp)
		{
		}

		#endregion

		/// <summary>
		/// Turns off the Pmin, Tmin and Tmax checks; Pmax and any other validations keep their
		/// current state.
		/// </summary>
		private void DisablePminTminTmax()
		{
			check.PminValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			check.TmaxValidation.Enabled = false;
		}

		/// <summary>
		/// Success path: re-enables the three checks the error blocks switch off and hides the Pmax
		/// and Tmax tooltips; message ids and ranges already held by check are not reset.
		/// </summary>
		private void EnablePminTminTmaxClearTooltips()
		{
			check.PminValidation.Enabled = true;
			check.TminValidation.Enabled = true;
			check.TmaxValidation.Enabled = true;

			check.PmaxValidation.TooltipUsed = false;
			check.TmaxValidation.TooltipUsed = false;
		}

		/// <summary>
		/// Returns the same check instance in every branch. In each region the first test rejects
		/// pmax at or below pnom or above 6170, and that Block reports the range from pnom up to
		/// the region's bound. Every later region requires pnom &lt; 3100, so a pnom from 3100 to
		/// 3280 whose tmin fails the first test reaches the exception.
		/// </summary>
		public override CheckRangeResult Validate()
		{
			// Values are cast to float before comparing, so a double such as 3280.00001 rounds to
			// 3280f and does not count as above 3280.
			if (MoreOrEqualS(tmin, 760) || (float)pnom > 3280)
			{
				if (LessOrEqualS(pmax, pnom) || (float)pmax > 6170)
				{
					Block4();
					return check;
				}
				else
				{
					EnablePminTminTmaxClearTooltips();
					return check;
				}
			}
			else if (760 > (float)tmin && MoreOrEqualS(tmin, TLowerBound(pmin)) && (float)TLowerBound(3100) < (float)tmax && (float)pnom < 3100)
			{
				if (LessOrEqualS(pmax, pnom) || (float)pmax > 6170)
				{
					Block8();
					return check;
				}
				else
				{
					// Above 3100 Block10 does not only reject: it leaves Tmax enabled and gives it
					// the range 760 to 1472 alongside the Pmax range of pnom to 3100.
					if ((float)pmax > 3100)
					{
						Block10();
						return check;
					}
					else
					{
						EnablePminTminTmaxClearTooltips();
						return check;
					}
				}
			}
			else if (MoreOrEqualS(tmin, TLowerBound(pmin)) && 662 < (float)tmax && LessOrEqualS(tmax, TLowerBound(3100)) && (float)pnom < 3100)
			{
				if (LessOrEqualS(pmax, pnom) || (float)pmax > 6170)
				{
					Block14();
					return check;
				}
				else
				{
					// Same pattern with the bound taken from PBound23(tmax); Block16 offers
					// TLowerBound(pmax) to 1472 as the Tmax range.
					if ((float)pmax > (float)PBound23(tmax))
					{
						Block16();
						return check;
					}
					else
					{
						EnablePminTminTmaxClearTooltips();
						return check;
					}
				}
			}
			else if (MoreOrEqualS(tmin, TLowerBound(pmin)) && LessOrEqualS(tmax, 662) && (float)pnom < 3100)
			{
				if (LessOrEqualS(pmax, pnom) || (float)pmax > 6170)
				{
					Block20();
					return check;
				}
				else
				{
					// Here the bound is Psat(tmax). For example, with pnom 1000 and Psat(tmax)
					// returning 1500, a pmax of 1600 goes to Block22 and a pmax of 1200 succeeds.
					if ((float)pmax > (float)Psat(tmax))
					{
						Block22();
						return check;
					}
					else
					{
						EnablePminTminTmaxClearTooltips();
						return check;
					}
				}
			}
			else
				throw new ApplicationException("Pmax valdation is failed: Block 30");
		}

		/// <summary>
		/// Uses the correlation-validity message and leaves Tmax enabled, unlike Block20. It does
		/// not clear tooltips, and Pmin and Tmin stay off.
		/// </summary>
		void Block22()
		{
			check.PminValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			check.TmaxValidation.Enabled = true;
			
			check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.PvCorrelationValidityErrorNoTmpPmax;
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PmaxValidation.MinValue1 = pnom;
			check.PmaxValidation.MaxValue1 = Psat(tmax);
			
			check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.TmaxValidation.MinValue1 = TLowerBound(pmax);
			check.TmaxValidation.MaxValue1 = 1472;
		}

		void Block20()
		{
			ClearAllTooltips();
			DisablePminTminTmax();

			check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PmaxValidation.MinValue1 = pnom;
			check.PmaxValidation.MaxValue1 = Psat(tmax);
		}

		void Block16()
		{
			check.PminValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			check.TmaxValidation.Enabled = true;
			
			check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.PvCorrelationValidityErrorNoTmpPmax;
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PmaxValidation.MinValue1 = pnom;
			check.PmaxValidation.MaxValue1 = PBound23(tmax);
			
			check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.TmaxValidation.MinValue1 = TLowerBound(pmax);
			check.TmaxValidation.MaxValue1 = 1472;
		}

		void Block14()
		{
			ClearAllTooltips();
			DisablePminTminTmax();

			check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PmaxValidation.MinValue1 = pnom;
			check.PmaxValidation.MaxValue1 = PBound23(tmax);
		}

		void Block10()
		{
			check.PminValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			check.TmaxValidation.Enabled = true;
			
			check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.PvCorrelationValidityErrorNoTmpPmax;
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PmaxValidation.MinValue1 = pnom;
			check.PmaxValidation.MaxValue1 = 3100;

			
			check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.TmaxValidation.MinValue1 = 760;
			check.TmaxValidation.MaxValue1 = 1472;
		}

		void Block8()
		{
			ClearAllTooltips();
			DisablePminTminTmax();

			check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PmaxValidation.MinValue1 = pnom;
			check.PmaxValidation.MaxValue1 = 3100;
		}

		void Block4()
		{
			ClearAllTooltips();
			DisablePminTminTmax();
			check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PmaxValidation.MinValue1 = pnom;
			check.PmaxValidation.MaxValue1 = 6170;
		}
	}
}
