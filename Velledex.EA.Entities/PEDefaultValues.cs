/*
 * Holds fixed default constants for primary element calculations and derives a default Cd from a
 * WedgeMeterCd25 reference equation.
 */
using Velledex.Common;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.Entities {
	public static class PeDefaultValues {
		public const double ReferenceTemperature = 68.0;
		public const double ConstantK = 0.6;
		public const double FlowCoefficient = 0.6;
		public const double CalibrationFactor = 1.0;

		public static double GetCd(FluidParams fp, PrimaryElementParams pp) {
			ReferenceEquation re = new WedgeMeterCd25(fp, pp);
			// Calculate must run before result is read.
			re.Calculate();
			return re.result;
		}
	}
}
