/*
 * Decides how a maximum-pressure entry for an extended gas fluid is checked, by sorting the loaded
 * fp values into one of several cases and filling a new CheckRangeResult for that case. Validate
 * first refreshes the ranges through SetRangeByFluidParams, then walks nested tests on tmin, pnom,
 * pmax and tmax against multiples of pc, the 1.020 * tcR - 459.67 bound, 6170 and Tsat, and hands
 * the result to one Block method. Those methods either accept the entry, turning off the Pmax
 * tooltip and asking for a curve-fit accuracy check, or set an allowed Pmax (and sometimes Tmax)
 * window and disable other inputs.
 */
namespace Velledex.EA.FlowAppLogic
{
	using System;
	using Velledex.Common;
	using Velledex.Common.ReferenceEquations;
	using Velledex.EA.Entities;

	internal class DBGasExtendedPmaxValidator : DBGasExtendedValidatorBase
	{
		public DBGasExtendedPmaxValidator(FluidParams fp, DBGasSaturationTemperature tSat, double tMaxDippr) : base(fp, tSat, tMaxDippr) { }

		#region IValidation Members
		public override CheckRangeResult Validate(FluidParams fp)
		{
			SetRangeByFluidParams(fp);
			CheckRangeResult check = new CheckRangeResult();
			// Every comparison casts both sides to float, so values that agree to single precision
			// count as equal; the three outer branches are tried in order and the first match
			// wins.
			if ((float)tmin >= (float)(1.020 * tcR - 459.67) || (float)pnom > (float)(1.025 * pc)) //Block 1
			{
				if ((float)pmax > (float)pnom && (float)pmax <= 6170f)  //Block 2
				{
					return Block11_7(check);  //Block 11 and 7
				}
				else
				{
					return Block3(check);
				}
			}
			else if ((float)tmin < (float)(1.020 * tcR - 459.67) && (float)pnom <= (float)(0.975 * pc) && (float)tmax > (float)Tsat(0.975 * pc)) //Block 15
			{
				if ((float)pmax > (float)pnom && (float)pmax <= (float)(0.975 * pc)) //Block 5
				{
					return Block7(check);  //Block 7
				}
				else
				{
					return Block10(check);
				}
			}
			else
			{
				if ((float)pmax <= (float)pnom) //Block 17
				{
					return Block13(check);
				}
				else
				{
					// Here pmax already exceeds pnom, so the case turns only on whether tmax sits
					// at or below Tsat(pmax).
					if (LessOrEqualS(tmax, Tsat(pmax))) //Block 21
					{
						return Block15(check);
					}
					else
					{
						return Block16(check);
					}
				}
			}
		}
		#endregion

		#region Private Methods
		private CheckRangeResult Block16(CheckRangeResult check)
		{
			check.PmaxValidation.TooltipUsed = false;
			check.TmaxValidation.TooltipUsed = false;
			check.PminValidation.Enabled = true;
			check.TminValidation.Enabled = true;
			check.TmaxValidation.Enabled = true;
			check.EvaluateCurveFitAccuracy = true;
			return check;
		}

		/// <summary>
		/// Keeps only Pmax and Tmax editable: Pmax may run from pnom to Psat(tmax), and Tmax from
		/// Tsat(pmax) up to the smaller of 1562 and tMaxDippr, e.g. 1200 when tMaxDippr is 1200.
		/// </summary>
		private CheckRangeResult Block15(CheckRangeResult check)
		{
			check.TmaxValidation.Enabled = true;
			check.PmaxValidation.Enabled = true;

			check.TminValidation.Enabled = false;
			check.PminValidation.Enabled = false;

			check.PmaxValidation.MinValue1 = pnom;
			check.PmaxValidation.MaxValue1 = Psat(tmax);
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;

			check.TmaxValidation.MinValue1 = Tsat(pmax);
			check.TmaxValidation.MaxValue1 = Math.Min(1562, this.tMaxDippr);
			check.TmaxValidation.DialogMessageId = CheckRangeResult.MessageId.PmaxValidationDialog;
			check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
			return check;
		}


		private CheckRangeResult Block13(CheckRangeResult check)
		{
			check.PmaxValidation.MinValue1 = pnom;
			check.PmaxValidation.MaxValue1 = Psat(tmax);
			check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.GenericContactVelledex;
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;

			check.PminValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			check.TmaxValidation.Enabled = false;
			return check;
		}

		private CheckRangeResult Block10(CheckRangeResult check)
		{
			check.PmaxValidation.MinValue1 = pnom;
			check.PmaxValidation.MaxValue1 = 0.975 * pc;
			check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.GenericContactVelledex;
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;

			check.PminValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			check.TmaxValidation.Enabled = false;
			return check;
		}

		/// <summary>
		/// Unlike the bare Block7 path, this enables the Pmin, Tmin and Tmax inputs before
		/// accepting; Block7 alone leaves their Enabled flags as the new result holds them.
		/// </summary>
		private CheckRangeResult Block11_7(CheckRangeResult check)
		{
			check.PminValidation.Enabled = true;
			check.TminValidation.Enabled = true;
			check.TmaxValidation.Enabled = true;
			return Block7(check);
		}

		private CheckRangeResult Block7(CheckRangeResult check)
		{
			check.PmaxValidation.TooltipUsed = false;
			check.EvaluateCurveFitAccuracy = true;
			return check;
		}

		/// <summary>
		/// The window's upper limit is the same 6170 that Validate tests pmax against before
		/// accepting it.
		/// </summary>
		private CheckRangeResult Block3(CheckRangeResult check)
		{
			check.PmaxValidation.MinValue1 = pnom;
			check.PmaxValidation.MaxValue1 = 6170;
			check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.GenericContactVelledex;
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
			check.PminValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			check.TmaxValidation.Enabled = false;
			return check;
		}

		#endregion
	}
}
