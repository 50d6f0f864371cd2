/*
 * Checks the minimum pressure of a superheated-steam request against limits that depend on tmax,
 * tmin and pnom, writing the result into the check object inherited from
 * SteamWaterExtendedValidatorBase. Validate sorts the inputs into one of nine regions by tmax
 * against 760 and tmin against 662, TBound23(3100), 760 or TLowerBound(pmax). Within a region it
 * either calls a Block method that sets Pmin (and sometimes Tmin) messages and ranges, or takes
 * the shared success path. The plain error blocks turn Pmax, Tmin and Tmax off and clear all
 * tooltips. The correlation blocks keep Tmin on with a range from TLowerBound(pmin) to tnom.
 */
namespace Velledex.EA.FlowAppLogic
{
	using System;
	using Velledex.Common;
	using Velledex.EA.Entities;

	public class SuperHeatedSteamExtendedPminValidator : SteamWaterExtendedValidatorBase
	{
		#region Construction

		public SuperHeatedSteamExtendedPminValidator(FluidParams fp)
			: base(fp)
		{
		}

		#endregion

		private void DisablePmaxTminTmax()
		{
			SetStatePmaxTminTmax(false);
		}

		private void EnablePmaxTminTmax()
		{
			SetStatePmaxTminTmax(true);
		}

		/// <summary>
		/// Single setter behind both the Enable and Disable helpers; Pmin's own Enabled flag is not
		/// touched here.
		/// </summary>
		private void SetStatePmaxTminTmax(bool s)
		{
			check.PmaxValidation.Enabled = s;
			check.TminValidation.Enabled = s;
			check.TmaxValidation.Enabled = s;
		}

		private void EnablePmaxTminTmaxClearTooltips()
		{
			EnablePmaxTminTmax();
			ClearTooltips();
		}

		/// <summary>
		/// Clears only the Pmin and Tmin tooltips; the Pmax and Tmax tooltip flags keep whatever
		/// they held.
		/// </summary>
		private void ClearTooltips()
		{
			check.PminValidation.TooltipUsed = false;
			check.TminValidation.TooltipUsed = false;
		}
        
		/// <summary>
		/// Branch order matters: the first test takes any tmax above 760 with tmin at least
		/// TLowerBound(pmax) before the narrower tmax-above-760 regions are tried. Every region
		/// with tmax at or below 760 requires pnom &lt; 3100 or pnom &gt; 3280. A pnom from 3100 to
		/// 3280 with tmax at or below 760 therefore falls through to the exception.
		/// </summary>
		public override CheckRangeResult Validate()
		{
			if ((float)tmax > 760 && MoreOrEqualS(tmin, TLowerBound(pmax)))
			{
				// The floor here is 0.5, and pmin must stay strictly below pnom; both failures
				// share Block4, which offers 0.5 to pnom. Because of the float cast, 0.49999999
				// rounds to 0.5f and passes.
				if ((float)pmin < 0.5 || MoreOrEqualS(pmin, pnom))
				{
					Block4();
					return check;
				}
				else
				{
					EnablePmaxTminTmaxClearTooltips();
					return check;
				}
			}
			else if (LessOrEqualS(tmax, 760) && (float)pnom < 3100 && MoreOrEqualS(tmin, TBound23(3100)))
			{
				if ((float)pmin < 0.5 || MoreOrEqualS(pmin, pnom))
				{
					Block8();
					return check;
				}
				else
				{
					EnablePmaxTminTmaxClearTooltips();
					return check;
				}
			}
			else if (LessOrEqualS(tmax, 760) && (float)pnom < 3100 && LessOrEqualS(662, tmin) && (float)tmin < (float)TBound23(3100))
			{
				if ((float)pmin < 0.5 || MoreOrEqualS(pmin, pnom))
				{
					Block12();
					return check;
				}
				else
				{
					// A pmin that is valid on its own may still reach PBound23(tmin). In that case
					// Block14 moves the dialog to Tmin, asking for a Tmin from TLowerBound(pmin)
					// to tnom.
					if (MoreOrEqualS(pmin, PBound23(tmin)))
					{
						Block14();
						return check;
					}
					else
					{
						EnablePmaxTminTmaxClearTooltips();
						return check;
					}
				}
			}
			else if (LessOrEqualS(tmax, 760) && (float)pnom < 3100 && (float)tmin < 662)
			{
				if ((float)pmin < 0.5 || MoreOrEqualS(pmin, pnom))
				{
					Block18();
					return check;
				}
				else
				{
					if (MoreOrEqualS(pmin, Psat(tmin)))
					{
						Block20();
						return check;
					}
					else
					{
						EnablePmaxTminTmaxClearTooltips();
						return check;
					}
				}
			}
			else if (LessOrEqualS(tmax, 760) && (float)pnom > 3280)
			{
				// For pnom above 3280 the floor becomes 3280, so a pmin of 1000 with a pnom of
				// 4000 goes to Block24, which reports 3280 to pnom.
				if ((float)pmin < 3280 || MoreOrEqualS(pmin, pnom))
				{
					Block24();
					return check;
				}
				else
				{
					EnablePmaxTminTmaxClearTooltips();
					return check;
				}
			}
			else if ((float)tmax > 760 && MoreOrEqualS(tmin, 760))
			{
				if ((float)pmin < 0.5 || MoreOrEqualS(pmin, pnom))
				{
					Block28_32();
					return check;
				}
				else
				{
					EnablePmaxTminTmaxClearTooltips();
					return check;
				}
			}
			else if ((float)tmax > 760 && LessOrEqualS(TBound23(3100), tmin) && (float)tmin < 760)
			{
				if ((float)pmin < 0.5 || MoreOrEqualS(pmin, pnom))
				{
					Block28_32();
					return check;
				}
				else
				{
					EnablePmaxTminTmaxClearTooltips();
					return check;
				}
			}
			else if ((float)tmax > 760 && LessOrEqualS(662, tmin) && (float)tmin < (float)TBound23(3100))
			{
				if ((float)pmin < 0.5 || MoreOrEqualS(pmin, pnom))
				{
					Block36();
					return check;
				}
				else
				{
					if (MoreOrEqualS(pmin, PBound23(tmin)))
					{
						Block39();
						return check;
					}
					else
					{
						EnablePmaxTminTmaxClearTooltips();
						return check;
					}
				}
			}
			else if ((float)tmax > 760 && (float)tmin < 662)
			{
				if ((float)pmin < 0.5 || MoreOrEqualS(pmin, pnom))
				{
					Block43();
					return check;
				}
				else
				{
					// Both tests must hold to reach Block45; if either is false, for example pmin
					// at or below Psat(tmin), the success path runs.
					if ((float)pmin > (float)Psat(tmin) && (float)tmin < (float)Tsat(pmin))
					{
						Block45();
						return check;
					}
					else
					{
						EnablePmaxTminTmaxClearTooltips();
						return check;
					}
				}
			}
			else
				throw new ApplicationException("Pmin valdation is failed: Block 47");
		}

		/// <summary>
		/// Keeps Tmin on with the range TLowerBound(pmin) to tnom and caps Pmin at Psat(tmin);
		/// tooltips are not cleared here, unlike the blocks that disable Tmin.
		/// </summary>
		void Block45()
		{
			check.TminValidation.Enabled = true;
			check.PmaxValidation.Enabled = false;
			check.TmaxValidation.Enabled = false;

			check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.PvCorrelationValidityErrorNoTmpPmax;
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = Psat(tmin);

			check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.TminValidation.MinValue1 = TLowerBound(pmin);
			check.TminValidation.MaxValue1 = tnom;
		}

		/// <summary>
		/// The upper bound is the smaller of pnom and Psat(tmin); with pnom 2000 and Psat(tmin)
		/// returning 1500, the offered range is 0.5 to 1500.
		/// </summary>
		private void Block43()
		{
			ClearAllTooltips();
			DisablePmaxTminTmax();

			check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = Math.Min(pnom, Psat(tmin));
		}

		private void Block39()
		{
			check.TminValidation.Enabled = true;
			check.PmaxValidation.Enabled = false;
			check.TmaxValidation.Enabled = false;

			
			check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.PvCorrelationValidityErrorNoTmpPmax;
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = PBound23(tmin);
			
			check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.TminValidation.MinValue1 = TLowerBound(pmin);
			check.TminValidation.MaxValue1 = tnom;
		}

		void Block36()
		{
			ClearAllTooltips();
			DisablePmaxTminTmax();

			check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = Math.Min(pnom, PBound23(tmin));
		}

		/// <summary>
		/// Called from both tmin regions above 760; it writes the same range of 0.5 to pnom as
		/// Block4 and Block8.
		/// </summary>
		void Block28_32()
		{
			ClearAllTooltips();
			DisablePmaxTminTmax();

			check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = pnom;
		}


		void Block24()
		{
			ClearAllTooltips();
			DisablePmaxTminTmax();

			check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PminValidation.MinValue1 = 3280;
			check.PminValidation.MaxValue1 = pnom;
		}

		/// <summary>
		/// Sets no Pmin dialog message id. The dialog comes from Tmin with TemperatureOutsideRange,
		/// while Pmin carries only a tooltip range of 0.5 to Psat(tmin).
		/// </summary>
		void Block20()
		{
			check.PmaxValidation.Enabled = false;
			check.TmaxValidation.Enabled = false;
			check.TminValidation.Enabled = true;

			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = Psat(tmin);

			check.TminValidation.DialogMessageId = CheckRangeResult.MessageId.TemperatureOutsideRange;
			check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.TminValidation.MinValue1 = TLowerBound(pmin);
			check.TminValidation.MaxValue1 = tnom;
		}

		void Block18()
		{
			ClearAllTooltips();
			DisablePmaxTminTmax();

			check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = Math.Min(pnom, Psat(tmin));
		}

		void Block14()
		{
			check.TminValidation.Enabled = true;
			check.PmaxValidation.Enabled = false;
			check.TmaxValidation.Enabled = false;

			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = PBound23(tmin);

			check.TminValidation.DialogMessageId = CheckRangeResult.MessageId.TemperatureOutsideRange;
			check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.TminValidation.MinValue1 = TLowerBound(pmin);
			check.TminValidation.MaxValue1 = tnom;
		}

		void Block12()
		{
			ClearAllTooltips();
			DisablePmaxTminTmax();

			check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = PBound23(tmin);
		}

		void Block8()
		{
			ClearAllTooltips();
			DisablePmaxTminTmax();

			check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = pnom;
		}

		void Block4()
		{
			ClearAllTooltips();
			DisablePmaxTminTmax();

			check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = pnom;
		}
	}
}
