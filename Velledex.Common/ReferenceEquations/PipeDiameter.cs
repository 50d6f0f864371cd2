/*
 * Corrects the pipe diameter for linear thermal expansion at a Rankine temperature converted to
 * Fahrenheit.
 */
namespace Velledex.Common.ReferenceEquations {
	public class PipeDiameter : ReferenceEquation {
		/// <summary>
		/// Public, so callers may set Fahrenheit directly and call Calculate().
		/// </summary>
		public double tF;
		private readonly double pipeTRefF;

		public PipeDiameter(FluidParams fluid, PrimaryElementParams pe)
			: base(fluid, pe) {
			pipeTRefF = pe.pipeTRef;
		}

		public override void Calculate() {
			result = pe.pipeD * (1 + CalcAlpha(tF, pe.pipeAlpha) * (tF - pipeTRefF));
		}

		public override double Calculate(double tR) {
			tF = tR - 459.67;
			Calculate();
			return result;
		}
	}
}
