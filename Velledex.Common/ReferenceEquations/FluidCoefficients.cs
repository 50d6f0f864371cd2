/*
 * Holds five coefficients A to E with a MinT and MaxT range as a value type, built from another
 * instance, from seven values, or from an array in that order.
 */
namespace Velledex.Common.ReferenceEquations
{
	public struct FluidCoefficients
	{
		/// <summary>
		///  Data range - lenght of the coefficient array must be 7
		/// </summary>
		public double A, B, C, D, E, MinT, MaxT;
		public FluidCoefficients(FluidCoefficients vc)

		{
			this.A = vc.A;
			this.B = vc.B;
			this.C = vc.C;
			this.D = vc.D;
			this.E = vc.E;
			this.MinT = vc.MinT;
			this.MaxT = vc.MaxT;
		}

		public FluidCoefficients(double a, double b, double c, double d, double e, double minT, double maxT)
		{
			this.A = a;
			this.B = b;
			this.C = c;
			this.D = d;
			this.E = e;
			this.MinT = minT;
			this.MaxT = maxT;
		}

		/// <summary>
		/// Reads indices 0 to 6 only, so a shorter array throws IndexOutOfRangeException and extra
		/// elements are ignored.
		/// </summary>
		public FluidCoefficients(double[] coef)

		{
			this.A = coef[0];
			this.B = coef[1];
			this.C = coef[2];
			this.D = coef[3];
			this.E = coef[4];
			this.MinT = coef[5];
			this.MaxT = coef[6];
		}
	}
}
