/*
 * Decides how a minimum-pressure entry for an extended gas fluid is checked, choosing a case from
 * the loaded fp ranges and filling a new CheckRangeResult. Validate refreshes the ranges with
 * SetRangeByFluidParams and then tries three groups in order: tmin below Tsat(0.975 * pc) with
 * pmax at most 0.975 * pc, then tmin below the 1.020 * tcR - 459.67 bound with pnom above 1.025 *
 * pc, then everything else. In each group a pmin under its lower limit or at or above pnom gets a
 * Pmin window with the other inputs disabled, while an in-range pmin is accepted through
 * Block6or17.
 */
namespace Velledex.EA.FlowAppLogic
{
	using System;
	using Velledex.Common;
	using Velledex.Common.ReferenceEquations;
	using Velledex.EA.Entities;
	using Velledex.Common.Calc;

	public class DBGasExtendedPminValidator : DBGasExtendedValidatorBase
	{
		#region Constructor
		public DBGasExtendedPminValidator(FluidParams fp, DBGasSaturationTemperature tSat, double tMaxDippr) 
			: base(fp, tSat, tMaxDippr) { }
		#endregion

		#region IValidation Members
		public override CheckRangeResult Validate(FluidParams fp)
		{
			SetRangeByFluidParams(fp);
			CheckRangeResult check = new CheckRangeResult();
			if ((float)tmin < (float)Tsat(0.975 * pc) && Calculator.LessOrEqualS((float)pmax, (float)(0.975 * pc)))  //Block 1 
			{
				// Example: pmin = 0.3 falls under the 0.5 floor and lands in Block3 whatever pnom
				// is.
				if (((float)pmin < (float)0.5) || Calculator.MoreOrEqualS((float)pmin, (float)pnom))  //Block 2
				{
					return Block3(check);
				}

				// Only checked once pmin has passed the 0.5 and pnom tests; a tmin below
				// Tsat(pmin) then needs both Pmin and Tmin reopened.
				if (((float)tmin < (float)Tsat(pmin)))  //Block 7
				{
					return Block9(check);
				}

				return Block6or17(check);  //Block 6 || Block 17
			}
			if (((float)tmin < (float)(1.020 * tcR - 459.67)) && ((float)pnom > (float)(1.025 * pc)))  //Block 11 && Block 12
			{
				// In this group the lower limit for pmin is 1.025 * pc rather than 0.5, e.g. 1025
				// for pc = 1000.
				if (((float)pmin < (float)(1.025 * pc)) || Calculator.MoreOrEqualS((float)pmin, (float)pnom))  //Block 13 && Block 14
				{
					return Block13(check);
				}			

				return Block6or17(check);  //Block 6 || Block 17
			}
			if (((float)pmin < (float)(0.50)) || Calculator.MoreOrEqualS((float)pmin, (float)pnom))  //Block 19 && Block 10
			{
				return Block20(check);
			}

			return Block6or17(check);  //Block 6 || Block 17
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Fallback group: the plain 0.5 to pnom window with only Pmin left editable.
		/// </summary>
		private CheckRangeResult Block20(CheckRangeResult check)
		{
			check.PmaxValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			check.TmaxValidation.Enabled = false;
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = pnom;
			check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.GenericContactVelledex;
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
			return check;
		}

		private CheckRangeResult Block13(CheckRangeResult check)
		{
			check.PminValidation.MinValue1 = 1.025 * pc;
			check.PminValidation.MaxValue1 = pnom;
			check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.GenericContactVelledex;
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
			check.PmaxValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			check.TmaxValidation.Enabled = false;
			return check;
		}

		/// <summary>
		/// Accepts the entry: re-enables the other three inputs, drops their tooltips and requests
		/// a curve-fit accuracy check.
		/// </summary>
		private CheckRangeResult Block6or17(CheckRangeResult check)
		{
			check.PmaxValidation.Enabled = true;
			check.TminValidation.Enabled = true;
			check.TmaxValidation.Enabled = true;
			check.PmaxValidation.TooltipUsed = false;
			check.TminValidation.TooltipUsed = false;
			check.TmaxValidation.TooltipUsed = false;
			check.EvaluateCurveFitAccuracy = true;
			return check;
		}

		/// <summary>
		/// Pmin is capped at the smaller of pnom and pSat at tmin; the Tmin floor uses pmin but
		/// never a pressure below 12, so pmin = 5 gives tSat.Calculate(12.0), and Tmin may rise up
		/// to tnom.
		/// </summary>
		private CheckRangeResult Block9(CheckRangeResult check)
		{
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = Math.Min(pnom, this.pSat.Calculate(this.tmin));
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
			check.TminValidation.MinValue1 = this.tSat.Calculate(Math.Max(pmin, 12.0));
			check.TminValidation.MaxValue1 = tnom;
			check.TminValidation.DialogMessageId = CheckRangeResult.MessageId.PmaxValidationDialog;
			check.TminValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
			check.TminValidation.Enabled = true;
			check.PminValidation.Enabled = true;
			check.PmaxValidation.Enabled = false;
			check.TmaxValidation.Enabled = false;
			return check;
		}

		/// <summary>
		/// Same Pmin window as Block9 but with the contact dialog, and with Tmin left disabled.
		/// </summary>
		private CheckRangeResult Block3(CheckRangeResult check)
		{
			check.PmaxValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			check.TmaxValidation.Enabled = false;
			check.PminValidation.MinValue1 = 0.5;
			check.PminValidation.MaxValue1 = Math.Min(pnom,pSat.Calculate(tmin));
			check.PminValidation.DialogMessageId = CheckRangeResult.MessageId.GenericContactVelledex;
			check.PminValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
			return check;
		}

		#endregion
	}
}
