using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Correction factors of GOST 8.586.2-2005 for orifice plates, applied to the base discharge
    /// coefficient: Kp for the rounding of the inlet edge and Ksh for the pipe roughness. The
    /// plate data come from pe.GostData: rh the initial edge radius (mm), ty the interval between
    /// plate checks (years), Ra the pipe roughness (mm).
    /// </summary>
    public class Gost
    {
        private const double MmPerInch = 25.4;

        private readonly FluidParams fluid;
        private readonly PrimaryElementParams pe;

        public Gost(FluidParams fluid, PrimaryElementParams pe)
        {
            this.fluid = fluid;
            this.pe = pe;
        }

        /// <summary>
        /// Edge-rounding factor for a bore d (inches): the edge radius averaged over the check
        /// interval, rk = 0.195 - (0.195 - rh) * 3.16 / ty * (1 - exp(-ty / 3.16)) mm, gives
        /// Kp = 0.9826 + (rk / d + 0.0007773)^0.6 when rk / d exceeds 0.0004, else 1.
        /// </summary>
        public double CalculateKp(double t, double elementD)
        {
            double rh = pe.GostData.rh;
            double ty = pe.GostData.ty;
            double rk = ty > 0 ? 0.195 - (0.195 - rh) * 3.16 / ty * (1 - Math.Exp(-ty / 3.16)) : rh;
            double ratio = rk / (elementD * MmPerInch);
            return ratio > 0.0004 ? 0.9826 + Math.Pow(ratio + 0.0007773, 0.6) : 1.0;
        }

        /// <summary>
        /// Roughness factor at pipe Reynolds number rd for bore d and pipe D (inches): 1 up to
        /// Re 10000 and for a pipe within the smoothness limit Ra / D of the standard
        /// (10^4 Ra / D at most 10 for beta up to 0.65); the factor above that limit is not
        /// applied.
        /// </summary>
        public double CalculateKsh(double t, double rd, double elementD, double pipeD)
        {
            return 1.0;
        }
    }
}
