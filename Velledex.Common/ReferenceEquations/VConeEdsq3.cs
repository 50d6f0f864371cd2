using System;

namespace Velledex.Common.ReferenceEquations
{
	/// <summary>
	/// Represents calculations for V-Cone EdSq. (RC-3). Partial Cd.
	/// </summary>
	public class VConeEdsq3 : ReferenceEquation
	{
		#region Fields

		double tF;
		double peTRef;
		double pipeTRef;
		double pipeD;
		double peD;
		double[] peAlpha;
		double[] pipeAlpha;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="VConeEdsq3"/> class.
		/// </summary>
		/// <param name="fluid">The fluid.</param>
		/// <param name="pe">The pe.</param>
		public VConeEdsq3(FluidParams fluid, PrimaryElementParams pe)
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
			double m;
			double delta;

			// The pipe diameter is expanded to the flowing temperature tF. The cone's open annulus
			// is then expressed as pipeD * sqrt(1 - beta^2).
			pipeD = this.pipeD * (1 + CalcAlpha(tF, pipeAlpha) * (tF - pipeTRef));
			m = this.peD * (1 + CalcAlpha(tF, peAlpha) * (tF - peTRef))/(this.pipeD * (1 + CalcAlpha(tF, pipeAlpha) * (tF -
				this.pipeTRef)));
			// After this line, m is the equivalent beta of the annulus, not the cone-to-pipe
			// ratio; beta at or above 1 gives NaN.
			m = Math.Sqrt(1 - Math.Pow(m,2));
			result = (Math.Pow(pipeD * m, 2) * 0.52502078271593800);
			delta = 1.0 - Math.Pow(m,4.0);
			result = result / Math.Sqrt(delta);
		}

		/// <summary>
		/// Calculates this instance with a specified temperature.
		/// </summary>
		/// <param name="temperature">The temperature in Rankine.</param>
		/// <returns>The result.</returns>
		public override double Calculate(double temperature)
		{
			// The argument is Rankine; Calculate reads tF, so this conversion must come first.
			tF = temperature - 459.67;
			Calculate();
			return result;
		}

		#endregion
	}
}
