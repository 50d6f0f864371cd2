/*
 * Computes the element diameter corrected to flowing temperature, squares it, multiplies by a
 * fixed constant and divides by the square root of one minus the corrected diameter ratio to the
 * fourth power. Calculate(tR) converts Rankine to Fahrenheit into tF, which the parameterless
 * Calculate then reads.
 */
namespace Velledex.Common.ReferenceEquations {
	public class OrificeNozzleVenturiEdsq : ReferenceEquation {
		/// <summary>
		/// Set only by Calculate(double); calling Calculate() first uses 0 °F.
		/// </summary>
		private double tF;
		private double peTRef;
		private double pipeTRef;
		private double pipeD;
		private double peD;
		private double[] peAlpha;
		private double[] pipeAlpha;
		
		public OrificeNozzleVenturiEdsq(FluidParams fluid, PrimaryElementParams pe)
			: base(fluid, pe) {
			peTRef = pe.elementTRef;
			pipeTRef = pe.pipeTRef;
			pipeD = pe.pipeD;
			peD = pe.elementD;
			peAlpha = pe.elementAlpha;
			pipeAlpha = pe.pipeAlpha;
		}

		public override void Calculate() {
			result = System.Math.Pow((peD * (1 + CalcAlpha(tF, peAlpha) * (tF - peTRef))), 2) * 0.525020782715938;

			// Each diameter is corrected with its own coefficients and reference temperature;
			// equal corrected diameters give a = 0 and an infinite result.
			var a = 1 - System.Math.Pow(
				(peD * (1 + CalcAlpha(tF, peAlpha) * (tF - peTRef))) / (pipeD * (1 + CalcAlpha(tF, pipeAlpha) * (tF - pipeTRef))), 4);
			result /= System.Math.Sqrt(a);
		}

		public override double Calculate(double tR) {
			tF = tR - 459.67;
			Calculate();
			return result;
		}

		public override string ToString() {
			return "OrificeNozzleVenturiEdsq";
		}
	}
}
