namespace Velledex.EA.FlowAppLogic
{
	using Velledex.Common;
	using Velledex.Common.Calc;
	using Velledex.Common.ReferenceEquations;
	using Velledex.EA.Entities;

	/// <summary>
	/// Validates the pressure and temperature used for property lookups against saturation and the
	/// user's min/max limits.
	/// </summary>
	public class DBGasExtendedPpropTpropValidator
	{
		#region Fields

		private FluidParams fp;

		#endregion

		#region Constructor
		public DBGasExtendedPpropTpropValidator(FluidParams fp)
		{
			this.fp = fp;
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Legacy source: Block 1
		/// </summary>
		/// <param name="p"></param>
		/// <param name="pc"></param>
		/// <param name="t"></param>
		/// <param name="satTemp"></param>
		public CheckRangeResult ValidatePpropTprop(double p, double pc, double t, DBGasSaturationTemperature satTemp)
		{
			CheckRangeResult result = new CheckRangeResult();
			double tsat = satTemp.Calculate(p);

			// The point is rejected only when it is below saturation and p is at or below 97.5% of
			// pc. For pc = 1000, a p of 975 is still checked and a p of 976 is not.
			if (t < tsat && Calculator.LessOrEqualD(p / pc, 0.975))
			{
				// Block 1:  Display Message Box and data = 0 (Invalid Range)
				result.CalcRange = false;
				result.TpropValidation.DialogMessageId = CheckRangeResult.MessageId.PmaxValidationDialog;
				result.TpropValidation.MinValue1 = tsat;
				// The allowed Tprop range runs from saturation up to the user's tmax.
				result.TpropValidation.MaxValue1 = this.fp.tmax;
			}
			else
			{
				// Block 2:  Refresh Data = 1 (Good Range)
				result.PpropValidation.TooltipUsed = false;
				result.TpropValidation.TooltipUsed = false;
				result.CalcRange = true;
			}

			return result;
		}

		/// <summary>
		/// Legacy source: Block 3
		/// </summary>
		public CheckRangeResult ValidatePprop(double p)
		{
			CheckRangeResult result = new CheckRangeResult();

			// The result is true when p lies outside [pmin, pmax], so this branch is the invalid
			// case.
			if (IsValueInOperatingRange(p, this.fp.pmin, this.fp.pmax))
			{
				// Block 3:  Refresh Data = -1 (Invalid Environment)
				result.CalcRange = false;
				result.PpropValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
				result.PpropValidation.MinValue1 = this.fp.pmin;
				result.PpropValidation.MaxValue1 = this.fp.pmax;
			}
			else
			{
				// Block 4: Refresh Data = 1 (Good Range)
				result.PpropValidation.TooltipUsed = false;
				result.CalcRange = true;
			}

			return result;
		}

		/// <summary>
		/// Legacy source: Block 5
		/// </summary>
		public CheckRangeResult ValidateTprop(double t)
		{
			CheckRangeResult result = new CheckRangeResult();

			if (IsValueInOperatingRange(t, this.fp.tmin, this.fp.tmax))
			{
				// Block 5:  Refresh Data = -1 (Invalid Environment)
				result.CalcRange = false;
				result.TpropValidation.TooltipMessageId = CheckRangeResult.MessageId.PropertyRangeGeneric;
				result.TpropValidation.MinValue1 = this.fp.tmin;
				result.TpropValidation.MaxValue1 = this.fp.tmax;
			}
			else
			{
				// Block 6: Refresh Data = 1 (Good Range)
				result.TpropValidation.TooltipUsed = false;
				result.CalcRange = true;
			}

			return result;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Returns true when x is outside [xmin, xmax]. The bounds themselves count as inside, and
		/// the comparison is done in float.
		/// </summary>
		private bool IsValueInOperatingRange(double x, double xmin, double xmax)
		{
			return (float)x < (float)xmin || (float)x > (float)xmax;
		}

		#endregion
	}
}
