/*
 * Decides how a nominal-pressure entry, and with it the nominal temperature, is checked for an
 * extended gas fluid. Validate refreshes ranges from fp, sends a pnom outside the open interval
 * 0.5 to 6170 to PnomBlock5, and otherwise enables Tnom and classifies tnom against the 1.020 *
 * tcR - 459.67 bound, Tsat(0.975 * pc), the 0.8 * tcR - 459.67 bound and TsatMin(pnom, pc).
 * PnomBlock8 and PnomBlock13 re-test pnom and fall back to PnomBlock11_or_Block22 when their own
 * case does not hold; that method and PnomBlock4 set CalcRange and call
 * EnablePressureTemperatureMinMax.
 */
using System;

namespace Velledex.EA.FlowAppLogic
{
	using Velledex.Common;
	using Velledex.Common.ReferenceEquations;
	using Velledex.EA.Entities;

	public class DBGasExtendedPnomValidator : DBGasExtendedValidatorBase
	{
		#region Constructor

		public DBGasExtendedPnomValidator(FluidParams fp, DBGasSaturationTemperature tSat, double tMaxDippr)
			: base(fp, tSat, tMaxDippr) { }

		#endregion

		#region DBGasExtendedValidatorBase Members

		public override CheckRangeResult Validate(FluidParams fp)
		{
			// Set class range value based on FluidParams instance
			SetRangeByFluidParams(fp);
			// New CheckRangeResult instance using default constructor
			CheckRangeResult check = new CheckRangeResult();

			// Check that pnom is within valid range.
			if ((float)pnom > 0.5f && (float)pnom < 6170f)
			{
				// Enable the Tnom input.
				check.TnomValidation.Enabled = true;

				// if tnom is NaN, then Block 32.
				if (double.IsNaN(tnom))
				{
					// Tested before any tnom comparison, because a NaN makes every float
					// comparison below false and would otherwise slip through to the TsatMin test.
					return PnomBlock32(check);
				}

				// if (tnom  >  1.020*tcR - 459.67)  then Block4 
				if ((float)tnom > (float)(1.020 * tcR - 459.67)) 
				{
					// The tnom tests run in this order and the bands share edges: a tnom exactly
					// equal to the bound is not above it, so it goes to PnomBlock8 instead.
					return PnomBlock4(check);
				}

				// if ((Tsat (0.975*pc)  <=  tnom and tnom <=  1.020*tcR - 459.67) then Block8
				if ((float)Tsat(0.975 * pc) <= (float)tnom && (float)tnom <= (float)(1.020 * tcR - 459.67))
				{
					return PnomBlock8(check);
				}

				// If (tnom > 0.8*tcR - 459.67) and (tnom < Tsat(0.975*pc))  then Block13
				if ((float)(0.8 * tcR - 459.67) < (float)tnom && (float)tnom < (float)Tsat(0.975 * pc))
				{
					return PnomBlock13(check);
				}

				// if (tnom  <=  TsatMin (pnom, pc))
				if(LessOrEqualS(this.tnom, TsatMin(pnom, pc)))
				{
					return PnomBlock23(check);
				}

				// Block11 and Block22
				return PnomBlock11_or_Block22(check);
			}
			// Goto Block5
			return PnomBlock5(check);
		}

		#endregion

		#region Private Methods


		private CheckRangeResult PnomBlock23(CheckRangeResult check)
		{
			// Pnom range
			check.PnomValidation.MinValue1 = 0.5;
			check.PnomValidation.MaxValue1 = Psat(tnom);
			// T nom range
			if ((float)pnom < (float)(0.975 * pc))
			{
				// With pc = 1000, pnom = 500 falls here, pnom = 1000 in the next band and pnom =
				// 1100 in the last; the Tnom floor never uses a pressure below 12.
				check.TnomValidation.MinValue1 = Tsat(Math.Max(pnom, 12.0));
				check.TnomValidation.MaxValue1 = Math.Min(1562.0, this.tMaxDippr);
			}
			else if ((float)(0.975 * pc) <= (float)pnom && (float)pnom <= (float)(1.025 * pc))
			{
				// Both band edges are inclusive, so pnom equal to 0.975 * pc or 1.025 * pc takes
				// this branch.
				check.TnomValidation.MinValue1 = 1.020 * tcR - 459.67;
				check.TnomValidation.MaxValue1 = Math.Min(1562.0, this.tMaxDippr);
			}
			else
			{
				check.TnomValidation.MinValue1 = 0.8 * tcR - 459.67;
				check.TnomValidation.MaxValue1 = Math.Min(1562.0, this.tMaxDippr);
			}

			// Fills in the message ids on the same object, since PnomBlock27 returns nothing.
			PnomBlock27(check);

			return check;
		}

		private void PnomBlock27(CheckRangeResult check)
		{
			check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
			
			check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.PmaxValidationDialog;
			check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
		}

		private CheckRangeResult PnomBlock13(CheckRangeResult check)
		{
			// Offers two separate Pnom windows, 0.5 to Psat(tnom) and 1.025 * pc to 6170, with the
			// second tooltip message; for pc = 1000 the second window is 1025 to 6170.
			if (LessOrEqualS(pnom, 1.025 * pc) && LessOrEqualS(tnom, TsatMin(pnom, pc)))
			{
				check.PnomValidation.MinValue1 = 0.5;
				check.PnomValidation.MaxValue1 = Psat(tnom);
				check.PnomValidation.MinValue2 = 1.025 * pc;
				check.PnomValidation.MaxValue2 = 6170;

				// T range
				if ((float)pnom < (float)(0.975 * pc))
				{
					check.TnomValidation.MinValue1 = Tsat(pnom);
					check.TnomValidation.MaxValue1 = Math.Min(1562.0, this.tMaxDippr);
				}
				else
				{
					check.TnomValidation.MinValue1 = 1.020 * tcR - 459.67;
					check.TnomValidation.MaxValue1 = Math.Min(1562.0, this.tMaxDippr);
				}

				check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric2;

				check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.PmaxValidationDialog;
				check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;

			}
			else
			{
				// The delegate changes this same check object, so its return value can be dropped
				// and the check returned below carries its changes.
				PnomBlock11_or_Block22(check);
			}
			return check;
		}

		/// <summary>
		/// Tnom is already enabled by Validate; this case only drops the Pnom tooltip and leaves
		/// CalcRange as the new result holds it.
		/// </summary>
		private CheckRangeResult PnomBlock32(CheckRangeResult check)
		{
			check.PnomValidation.TooltipUsed = false;
			check.TnomValidation.Enabled = true;
			return check;
		}

		/// <summary>
		/// Differs from PnomBlock11_or_Block22 only in leaving the Tnom tooltip setting untouched.
		/// </summary>
		private CheckRangeResult PnomBlock4(CheckRangeResult check)
		{
			check.PnomValidation.TooltipUsed = false;
			check.TnomValidation.Enabled = true;
			check.CalcRange = true;

			// Enable/Disable Ranges
			EnablePressureTemperatureMinMax(check);
			return check;
		}

		private CheckRangeResult PnomBlock5(CheckRangeResult check)
		{
			check.PnomValidation.MinValue1 = 0.5;
			check.PnomValidation.MaxValue1 = 6170;
			check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.GenericContactVelledex;
			check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
			check.TnomValidation.Enabled = false;
			check.TnomValidation.TooltipUsed = false;
			return check;
		}

		private CheckRangeResult PnomBlock8(CheckRangeResult check)
		{
			// For pc = 1000 this takes pnom from 975 to 1025; the first Pnom window then tops out
			// at the smaller of pSat at tnom and 975.
			if ((float)(0.975 * pc) <= (float)pnom && (float)pnom <= (float)(1.025 * pc))
			{
				check.TnomValidation.MinValue1 = 1.020 * tcR - 459.67;
				check.TnomValidation.MaxValue1 = Math.Min(1562.0, this.tMaxDippr);
				check.PnomValidation.MinValue1 = 0.5;
				check.PnomValidation.MinValue2 = 1.025 * pc;
				check.PnomValidation.MaxValue1 = Math.Min(this.pSat.Calculate(this.tnom), 0.975 * pc);
				check.PnomValidation.MaxValue2 = 6170.0;
				check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.PmaxValidationDialog;
				check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
				check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric2;
			}
			else
			{
				PnomBlock11_or_Block22(check);
			}
			return check;
		}

		/// <summary>
		/// Pnom Block 11 and Block 22
		/// </summary>
		/// <param name="check"></param>
		/// <returns>CheckRangeResult</returns>
		private CheckRangeResult PnomBlock11_or_Block22(CheckRangeResult check)
		{
			// Both tooltips are turned off before EnablePressureTemperatureMinMax runs, and
			// CalcRange is set after it.
			check.PnomValidation.TooltipUsed = false;
			check.TnomValidation.TooltipUsed = false;

			// Enable/Disable Ranges
			EnablePressureTemperatureMinMax(check);

			check.CalcRange = true;

			return check;
		}
		#endregion
	}
}
