using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Base of the Joule-Thomson coefficient equations (deg.F per psi, Calculate(p, t)). The
    /// temperature change across the element follows the permanent pressure loss, which depends on
    /// the element's discharge coefficient at the flowing point.
    /// </summary>
    public abstract class JTCoeffBase : ReferenceEquation
    {
        protected JTCoeffBase(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
        }

        /// <summary>
        /// Discharge coefficient at differential pressure dp (psi), pressure p (psia) and
        /// temperature t (deg.F).
        /// </summary>
        protected abstract double CalculateCd(double dp, double p, double t);

        /// <summary>
        /// Permanent pressure loss over differential pressure for an orifice (ISO 5167-2, 5.4.1):
        /// (sqrt(1 - b4(1 - C2)) - C b2) / (sqrt(1 - b4(1 - C2)) + C b2), b the diameter ratio.
        /// </summary>
        public double CalcPressureLossRatio(double dp, double p, double t)
        {
            return PressureLossRatio(pe.beta, CalculateCd(dp, p, t));
        }

        public static double PressureLossRatio(double beta, double cd)
        {
            double beta2 = beta * beta;
            double root = Math.Sqrt(1 - beta2 * beta2 * (1 - cd * cd));
            return (root - cd * beta2) / (root + cd * beta2);
        }
    }
}
