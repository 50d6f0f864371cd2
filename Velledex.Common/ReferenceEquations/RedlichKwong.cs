/*
 * Finds the Redlich-Kwong compressibility factor by Newton iteration on its cubic in Z, starting
 * from Z = 1 and using reduced pressure and temperature.
 */
using System;


namespace Velledex.Common.ReferenceEquations
{

	 public class RedlichKwong : ReferenceEquation
	{
		public double p;
		public double pCrit;
		public double pr;
		public double t;
		public double tCrit;
		public double tr;
		public double zn;
		public double A;
		public double B;
		
		public RedlichKwong(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) {
			this.pCrit = fluid.pcrit;
			this.tCrit = fluid.tcritR;
		}
		
		
		public override void Calculate() {
			pr = p / pCrit;
			// Adds 459.67 to t, so t is taken as Fahrenheit against a Rankine critical
			// temperature.
			tr = (459.67 + t) / tCrit;
			A = (1 / (9 * (System.Math.Pow(2, (1.0 / 3.0)) - 1))) * pr / System.Math.Pow(tr, 2.5);
			B = (System.Math.Pow(2, (1.0 / 3.0)) - 1) / 3.0 * pr / tr;

			var zguess1 = 1.0;
			// Runs at most 1001 steps; stops once the relative change falls below 1e-7 percent,
			// otherwise keeps the last iterate.
			for (var loop = 0; loop <= 1000; loop++) {
				var zouter = Math.Pow(zguess1, 3) - Math.Pow(zguess1, 2) - ((Math.Pow(B, 2) + B - A) * zguess1) - A * B;
				var zinner = 3 * (Math.Pow(zguess1, 2)) - 2 * zguess1 - (Math.Pow(B, 2) + B - A);
				zn = (zguess1 - (zouter / zinner));

				if (Math.Abs((zn - zguess1) / zguess1 * 100) < 1E-007) { break; }
				zguess1 = zn;
			}
			
			result = zn;
		}
		
		/// <summary>
		/// Stores the inputs in the public fields, so they persist for later Calculate() calls.
		/// </summary>
		public override double Calculate(double p, double t) {
			this.p = p;
			this.t = t;
			Calculate();
			return result;
		}
		
	}
	
}
