/*
 * Abstract base that copies the vapor-viscosity coefficients A to E of the given fluid into
 * protected fields at construction, after the base constructor runs; MinT and MaxT are not copied.
 */
namespace Velledex.Common.ReferenceEquations
{
	public abstract class ViscosityBase : ReferenceEquation
	{
		protected double a;
		protected double b;
		protected double c;
		protected double d;
		protected double e;

		public double tf;

		public ViscosityBase(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe)
		{
			this.a = fluid.vaporViscosityCoeffs.A;
			this.b = fluid.vaporViscosityCoeffs.B;
			this.c = fluid.vaporViscosityCoeffs.C;
			this.d = fluid.vaporViscosityCoeffs.D;
			this.e = fluid.vaporViscosityCoeffs.E;
		}
	}
}
