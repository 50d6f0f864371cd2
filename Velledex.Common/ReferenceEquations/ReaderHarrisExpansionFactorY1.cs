/*
 * Computes an expansion factor from beta ratio, isentropic exponent and the differential-to-line
 * pressure ratio, returning 1 for liquids. Both overloads store the ratio in DeltaP, then run
 * Calculate().
 */
using System;

namespace Velledex.Common.ReferenceEquations {
	public class ReaderHarrisExpansionFactorY1 : ReferenceEquation {
		private readonly double betaRatio;
		private double deltaP;
		private readonly double isentropicExponent;
		private string phase;
		
		
		public ReaderHarrisExpansionFactorY1(FluidParams fluid, PrimaryElementParams pe)
			: base(fluid, pe) {
			betaRatio = pe.beta;
			isentropicExponent = fluid.kappa;
			phase = fluid.phase;
		}

		public override void Calculate() {
			// for liquids, result is 1 (incompressible flow)
			if (phase == "LIQUID") {
				result = 1;
				return;
			}
			
			// Example: beta 0.5, DeltaP 0.1, exponent 1.4 gives 0.3706 × (1 − 0.9275) ≈ 0.0269, so
			// result ≈ 0.973.
			result = 1 - (0.351 + 0.256 * System.Math.Pow(betaRatio, 4) + 0.93 * System.Math.Pow(betaRatio, 8)) *
			         (1 - System.Math.Pow((1 - DeltaP), (1 / isentropicExponent)));
		}

		public override double Calculate(double dPoverPressure) {
			DeltaP = dPoverPressure;
			Calculate();
			return result;
		}

		/// <summary>
		/// The temperature argument is ignored.
		/// </summary>
		public override double Calculate(double dPoverPressure, double temperature) {
			DeltaP = dPoverPressure;
			Calculate();
			return result;
		}

		public double DeltaP {
			get { return deltaP; }
			set { deltaP = value; }
		}
	}
}
