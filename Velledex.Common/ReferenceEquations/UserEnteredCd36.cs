namespace Velledex.Common.ReferenceEquations
{
	/// <summary> 
	/// This class represents calculaitons for user entered flow coefficient. RC-36.
	/// </summary>
	public class UserEnteredCd36 : ReferenceEquation
	{
		#region Fields

		private double flowCoeff;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="UserEnteredCd36"/> class.
		/// </summary>
		/// <param name="fluid">The fluid.</param>
		/// <param name="pe">The pe.</param>
		public UserEnteredCd36(FluidParams fluid, PrimaryElementParams pe)
			: base(fluid, pe)
		{
			this.flowCoeff = pe.flowCoeff;
		}
		
		
		#region ReferenceEquation Members

		/// <summary>
		/// Calculates this instance using current parameters.
		/// </summary>
		public override void Calculate()
		{
			result = flowCoeff;
		}

		/// <summary>
		/// Calculates this instance with a specified reynolds number.
		/// </summary>
		/// <param name="reynoldsNumber">The reynolds number.</param>
		/// <returns>The result.</returns>
		public override double Calculate(double reynoldsNumber)
		{
			// Only pe.reynolds is clamped to the range 10 to 1e8; the result is always the
			// user-entered coefficient regardless of the Reynolds number.
			if (reynoldsNumber < 10)
			{
				pe.reynolds = 10;
			}

			if (reynoldsNumber > 100000000.0)
			{
				pe.reynolds = 100000000.0;
			}

			Calculate();
			return (result);
		}

		/// <summary>
		/// Calculates this instance with a specified reynolds number.
		/// </summary>
		/// <param name="reynoldsNumber">The reynolds number.</param>
		/// <param name="temperature">The temperature.</param>
		/// <returns>The result.</returns>
		public override double Calculate(double reynoldsNumber, double temperature)
		{
			if (reynoldsNumber < 10)
			{
				pe.reynolds = 10;
			}
			if (reynoldsNumber > 100000000.0)
			{
				pe.reynolds = 100000000.0;
			}
			Calculate();
			return result;
		}
	    #endregion
	}
}
