/*
 * Decides how a maximum-temperature entry for an extended gas fluid is checked. Validate refreshes
 * the ranges from fp, then splits on whether pmax exceeds 0.975 * pc; in both halves a tmax at or
 * below tnom or above the cap min(1562, tMaxDippr) gets a Tmax window with the other inputs
 * disabled, and in the lower half a tmax at or below Tsat(pmax) also reopens Pmax. All remaining
 * cases are accepted through Block3.
 */
namespace Velledex.EA.FlowAppLogic
{
	using System;
	using Velledex.Common;
	using Velledex.Common.ReferenceEquations;
	using Velledex.EA.Entities;

	public class DBGasExtendedTmaxValidator : DBGasExtendedValidatorBase
	{

		public DBGasExtendedTmaxValidator(FluidParams fp, DBGasSaturationTemperature tSat, double tMaxDippr) : base(fp, tSat, tMaxDippr) { }

		#region IValidation Members
		public override CheckRangeResult Validate(FluidParams fp)
		{
			SetRangeByFluidParams(fp);
			CheckRangeResult check = new CheckRangeResult();
			if ((float)pmax > (float)(0.975 * pc))
			{
				// Example: with tMaxDippr = 2000 the cap is 1562, so tmax = 1600 is sent to
				// Block4; with tMaxDippr = 1200 the cap is 1200.
				if (((float)tmax <= (float)tnom) || ((float)tmax > (float)Math.Min(1562.0, this.tMaxDippr)))
				{
					return Block4(check);
				}

				return Block3(check);
			}

			if (((float)tmax <= (float)tnom) || ((float)tmax > (float)Math.Min(1562.0, this.tMaxDippr)))
			{
				return Block13(check);
			}

			if (((float)tmax <= (float)Tsat(pmax)))
			{
				return Block10(check);
			}

			return Block3(check);
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// The Tmax floor is the larger of tnom and Tsat(pmax), since in this half both limits
		/// apply.
		/// </summary>
		private CheckRangeResult Block13(CheckRangeResult check)
		{
			check.TmaxValidation.MinValue1 = Math.Max(tnom, Tsat(pmax));
			check.TmaxValidation.MaxValue1 = Math.Min(1562, this.tMaxDippr);
			check.TmaxValidation.DialogMessageId = CheckRangeResult.MessageId.GenericContactVelledex;
			check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
			check.PminValidation.Enabled = false;
			check.PmaxValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			return check;
		}

		/// <summary>
		/// Offers two ways out at once: raise Tmax to at least Tsat(pmax), or keep Pmax between
		/// pnom and Psat(tmax), with Pmax enabled for that.
		/// </summary>
		private CheckRangeResult Block10(CheckRangeResult check)
		{
			check.TmaxValidation.MinValue1 = Tsat(pmax);
			check.TmaxValidation.MaxValue1 = Math.Min(1562, this.tMaxDippr);
			check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
			check.PmaxValidation.MinValue1 = pnom;
			check.PmaxValidation.MaxValue1 = Psat(tmax);
			check.PmaxValidation.DialogMessageId = CheckRangeResult.MessageId.GenericContactVelledex5;
			check.PmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
			check.PmaxValidation.Enabled = true;
			check.PminValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			return check;
		}

		private CheckRangeResult Block3(CheckRangeResult check)
		{
			check.PminValidation.Enabled = true;
			check.PmaxValidation.Enabled = true;
			check.TminValidation.Enabled = true;
			check.PmaxValidation.TooltipUsed = false;
			check.TmaxValidation.TooltipUsed = false;
			check.EvaluateCurveFitAccuracy = true;
			return check;
		}

		private CheckRangeResult Block4(CheckRangeResult check)
		{
			check.TmaxValidation.MinValue1 = tnom;
			check.TmaxValidation.MaxValue1 = Math.Min(1562, this.tMaxDippr);
			check.TmaxValidation.DialogMessageId = CheckRangeResult.MessageId.GenericContactVelledex;
			check.TmaxValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
			check.PminValidation.Enabled = false;
			check.PmaxValidation.Enabled = false;
			check.TminValidation.Enabled = false;
			return check;
		}
		#endregion
	}
}
