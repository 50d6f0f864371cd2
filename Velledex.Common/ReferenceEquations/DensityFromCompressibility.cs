/*
 * Computes density as 144 * mWeight * p / (1545.35 * tAbs * z). Molecular weight and z are taken
 * from the fluid at construction, and p and t are supplied per call.
 */
namespace Velledex.Common.ReferenceEquations
{
    public class DensityFromCompressibility : ReferenceEquation
    {
        public double p;
        public double tAbs;
        public double z;
        public double mWeight;

        public DensityFromCompressibility(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            mWeight = fluid.mweight;
            z = fluid.z;
        }

        public override void Calculate()
        {
            // p and tAbs must be set first, through the two-argument overload or the public
            // fields. For example, mWeight 16, z 1, p 100 and t 60 (tAbs 519.67) give about 0.287.
            result = 144 * mWeight * p / (1545.35 * tAbs * z);
        }

        public override double Calculate(double p, double t)
        {
            this.p = p;
            tAbs = t + 459.67;
            Calculate();
            return result;
        }
    }
}
