/*
 * Checks the nominal pressure of a superheated-steam request for a given tnom and prepares the
 * check object inherited from SteamWaterExtendedValidatorBase. Validate places tnom in one of four
 * bands: missing or above 760, TLowerBound(3100) to 760, between 662 and TBound23(3100), or at or
 * below 662. It then tests pnom against 0.5 and 6170, a gap from 3100 to 3280, and a band-specific
 * bound. Rejections fill the Pnom messages and one or two allowed ranges, and may set a Tnom
 * range. Acceptance enables the Pmin, Pmax, Tmin and Tmax checks and sets CalcRange to true.
 */
namespace Velledex.EA.FlowAppLogic
{
	using System;
	using Velledex.Common;
	using Velledex.EA.Entities;
	
	public class SuperHeatedSteamExtendedPnomValidator : SteamWaterExtendedValidatorBase
	{
		#region Construction

		public SuperHeatedSteamExtendedPnomValidator(FluidParams fp)
			: base(fp)
		{
		}

		#endregion

		public override CheckRangeResult Validate()
		{
			// A NaN compares false against everything, so the IsNaN test is what routes a missing
			// tnom into this first band.
			if (Double.IsNaN(tnom) || (float)tnom > 760)
			{
				if (LessOrEqualS(pnom, 0.5) || MoreOrEqualS(pnom, 6170))
				{
					Block4();
					return check;
				}
				else
				{
					// Block5 runs on every acceptance in this band. Block7 runs only when tnom is
					// known, so with a NaN tnom, CalcRange and the Pmin, Pmax, Tmin and Tmax flags
					// keep their prior values.
					Block5();
					if (!Double.IsNaN(tnom))
					{
						Block7();
						return check;
					}
					return check;
				}
			}
			else if (LessOrEqualS(TLowerBound(3100), tnom) && LessOrEqualS(tnom, 760))
			{
				if (LessOrEqualS(pnom, 0.5) || MoreOrEqualS(pnom, 6170))
				{
					Block11();
					return check;
				}
				else
				{
					// Pnom from 3100 to 3280 is not offered in this band; Block13 lists 0.5 to
					// 3100 and 3280 to 6170 and asks for a tnom from 760 to 1472.
					if (LessOrEqualS(3100, pnom) && LessOrEqualS(pnom, 3280))
					{
						Block13();
						return check;
					}
					else
					{
						Block14_20_26();
						return check;
					}
				}
			}
			else if (662 < (float)tnom && (float)tnom < (float)TBound23(3100))
			{
				if (LessOrEqualS(pnom, 0.5) || MoreOrEqualS(pnom, 6170))
				{
					Block17();
					return check;
				}
				else
				{
					if (MoreOrEqualS(pnom, 3100) && LessOrEqualS(pnom, 3280))
					{
						Block16b();
						return check;
					}
					else
					{
						// Below the gap, pnom is still rejected once it reaches PBound23(tnom).
						// Block19 then offers a tnom from TLowerBound(pnom) to 1472 and both Pnom
						// ranges, with PBound23(tnom) as the first ceiling.
						if (LessOrEqualS(PBound23(tnom), pnom) && (float)pnom < 3100)
						{
							Block19();
							return check;
						}
						else
						{
							Block14_20_26();
							return check;
						}
					}
				}
			}
			else if (LessOrEqualS(tnom, 662))
			{
				if (LessOrEqualS(pnom, 0.5) || MoreOrEqualS(pnom, 6170))
				{
					Block23();
					return check;
				}
				else
				{
					// Example: if Psat(tnom) returns 200, a pnom of 250 goes to Block25 with a
					// Pnom range of 0.5 to 200, while a pnom of 150 is accepted.
					if ((float)pnom > (float)Psat(tnom))
					{
						Block25();
						return check;
					}
					else
					{
						Block14_20_26();
						return check;
					}
				}
			}
			else
				throw new ApplicationException("Pnom valdation is failed: Block 27");
		}

		void Block16b()
		{
			check.TnomValidation.Enabled = true;
			check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.TemperatureOutsideRange;
			check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.TnomValidation.MinValue1 = 760;
			check.TnomValidation.MaxValue1 = 1472;

			check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRanges;
			check.PnomValidation.MinValue1 = 0.5;
			check.PnomValidation.MaxValue1 = PBound23(tnom);
			check.PnomValidation.MinValue2 = 3280;
			check.PnomValidation.MaxValue2 = 6170;
		}

		void Block25()
		{
			check.TnomValidation.Enabled = true;
			check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.TemperatureOutsideRange;
			check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.TnomValidation.MinValue1 = TLowerBound(pnom);
			check.TnomValidation.MaxValue1 = 1472;

			check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PnomValidation.MinValue1 = 0.5;
			check.PnomValidation.MaxValue1 = Psat(tnom);
		}

		void Block23()
		{
			check.TnomValidation.Enabled = true;
			check.TnomValidation.TooltipUsed = false;
			check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PnomValidation.MinValue1 = 0.5;
			check.PnomValidation.MaxValue1 = Psat(tnom);
		}

		void Block19()
		{
			check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.TemperatureOutsideRange;
			check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.TnomValidation.MinValue1 = TLowerBound(pnom);
			check.TnomValidation.MaxValue1 = 1472;
			check.TnomValidation.Enabled = true;

			check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRanges;
			check.PnomValidation.MinValue1 = 0.5;
			check.PnomValidation.MaxValue1 = PBound23(tnom);
			check.PnomValidation.MinValue2 = 3280;
			check.PnomValidation.MaxValue2 = 6170;
		}

		void Block17()
		{
			check.TnomValidation.Enabled = false;
			check.TnomValidation.TooltipUsed = false;
			check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.OutOfRange;
			check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRanges;
			check.PnomValidation.MinValue1 = 0.5;
			check.PnomValidation.MaxValue1 = PBound23(tnom);
			check.PnomValidation.MinValue2 = 3280;
			check.PnomValidation.MaxValue2 = 6170;
		}

		/// <summary>
		/// Acceptance for the three lower bands; it has the combined effect of Block5 followed by
		/// Block7.
		/// </summary>
		void Block14_20_26()
		{
			check.TnomValidation.Enabled = true;
			check.TnomValidation.TooltipUsed = false;
			check.PnomValidation.TooltipUsed = false;
			check.CalcRange = true;
			check.PminValidation.Enabled = true;
			check.PmaxValidation.Enabled = true;
			check.TminValidation.Enabled = true;
			check.TmaxValidation.Enabled = true;
		}

		void Block13()
		{
			check.TnomValidation.Enabled = true;
			check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.TemperatureOutsideRange;
			check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.TnomValidation.MinValue1 = 760;
			check.TnomValidation.MaxValue1 = 1472;

			check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRanges;
			check.PnomValidation.MinValue1 = 0.5;
			check.PnomValidation.MaxValue1 = 3100;
			check.PnomValidation.MinValue2 = 3280;
			check.PnomValidation.MaxValue2 = 6170;
		}

		/// <summary>
		/// Out-of-range pnom in the second band turns Tnom off and lists both Pnom ranges with the
		/// OutOfRange dialog.
		/// </summary>
		void Block11()
		{
			check.TnomValidation.Enabled = false;
			check.TnomValidation.TooltipUsed = false;
			check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.OutOfRange;
			check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRanges;
			check.PnomValidation.MinValue1 = 0.5;
			check.PnomValidation.MaxValue1 = 3100;
			check.PnomValidation.MinValue2 = 3280;
			check.PnomValidation.MaxValue2 = 6170;
		}

		void Block7()
		{
			check.CalcRange = true;
			check.PminValidation.Enabled = true;
			check.PmaxValidation.Enabled = true;
			check.TminValidation.Enabled = true;
			check.TmaxValidation.Enabled = true;
		}

		void Block5()
		{
			check.TnomValidation.Enabled = true;
			check.TnomValidation.TooltipUsed = false;
			check.PnomValidation.TooltipUsed = false;
		}

		void Block4()
		{
			check.TnomValidation.Enabled = false;
			check.TnomValidation.TooltipUsed = false;
			check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.ValueOutsideRange;
			check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.ValidRange;
			check.PnomValidation.MinValue1 = 0.5;
			check.PnomValidation.MaxValue1 = 6170;
		}
	}
}
