using System;

namespace Velledex.Common.ReferenceEquations
{
	/// <summary>
	/// Represents calculations for 8800 Wedge Meter. RC-4 Partial Cd.
	/// </summary>
	public class WedgeEdsq4 : ReferenceEquation
	{
		#region Fields

		double tF;
		double peTRef;
		double pipeD;
		double peD;
		double[] peAlpha;
		double[] pipeAlpha;
		double pipeTRef;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="WedgeEdsq4"/> class.
		/// </summary>
		/// <param name="fluid">The fluid.</param>
		/// <param name="pe">The pe.</param>
		public WedgeEdsq4(FluidParams fluid, PrimaryElementParams pe)
			: base(fluid, pe)
		{
			this.peTRef = pe.elementTRef;
			this.pipeTRef = pe.pipeTRef;
			this.pipeD = pe.pipeD;
			this.peD = pe.elementD;
			this.peAlpha = pe.elementAlpha;
			this.pipeAlpha = pe.pipeAlpha;
		}

		#region ReferenceEquation Members

		/// <summary>
		/// Calculates this instance using current parameters.
		/// </summary>
		public override void Calculate()
		{
			double pipeD;
			double m, beta1, angle;

			pipeD = this.pipeD * (1 + CalcAlpha(tF, pipeAlpha) * (tF - pipeTRef));
			m = this.peD * (1 + CalcAlpha(tF, peAlpha) * (tF - peTRef)) / pipeD;
			// This is the circular-segment open-area term for a wedge height ratio m; m must stay
			// in [0, 1] for Acos and Sqrt to be real.
			angle = Math.Acos(1 - 2 * m) - 2 * (1 - 2 * m) * Math.Sqrt(m - m * m);
			beta1 = Math.Sqrt(angle / Math.PI);
			// The expanded pipe diameter scaled by beta1 gives the equivalent open diameter, which
			// is squared for the area term.
			pipeD = pipeD * beta1;
			result = (Math.Pow(pipeD, 2) * 0.52502078271593800);
			result = result / Math.Sqrt(1 - Math.Pow(beta1, 4));
		}

		/// <summary>
		/// Calculates this instance with a specified temperature.
		/// </summary>
		/// <param name="temperature">The temperature in Rankine.</param>
		/// <returns>The result.</returns>
		public override double Calculate(double temperature)
		{
			// The argument is Rankine and is converted to Fahrenheit before Calculate reads tF.
			tF = temperature - 459.67;
			Calculate();
			return result;
		}

		#endregion
	}
}
