using System;
using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Discharge coefficient against Reynolds number for the fluid's operating range. s is
    /// 1/log2(Re), evenly spaced, so x lists the Reynolds numbers from the largest down. The range
    /// runs from the largest Reynolds number at the maximum differential pressure over the four
    /// pressure and temperature corners to the smallest at the minimum differential pressure
    /// (a hundredth of the maximum, a 10:1 flow turndown, when no minimum is set).
    /// </summary>
    public class Chebychev1DCdPreparer : Chebychev1DDataPreparer
    {
        public Chebychev1DCdPreparer(FluidParams fluid, PrimaryElementParams pe, Chebychev1DParams pars, ReferenceEquation refEq)
            : base(fluid, pe, pars, refEq)
        {
        }

        public override void Prepare()
        {
            var finder = new ReynoldsNumberFinder(fluid, new PrimaryElementParams(pe));
            double dpMin = fluid.dPMin > 0 ? fluid.dPMin : fluid.dPMax / 100.0;
            double reMax = 0;
            double reMin = double.MaxValue;
            foreach (double p in new[] { fluid.pmin, fluid.pmax })
            {
                foreach (double t in new[] { fluid.tmin, fluid.tmax })
                {
                    // A corner is left out where it has no flow (NaN: the adiabatic Y1 has none
                    // for a drop above the pressure) or a Reynolds number of 1 or less, where
                    // the fit variable 1/log2(Re) does not hold.
                    double high = CalcRe(finder, fluid.dPMax, p, t), low = CalcRe(finder, dpMin, p, t);
                    reMax = high > 1 ? Math.Max(reMax, high) : reMax;
                    reMin = low > 1 ? Math.Min(reMin, low) : reMin;
                }
            }

            Sample(1.0 / Math.Log(reMax, 2.0), 1.0 / Math.Log(reMin, 2.0));
            for (int k = 0; k < points; k++)
            {
                x[k] = Math.Pow(2.0, 1.0 / s[k]);
                y[k] = refEq.Calculate(x[k], fluid.tnom);
            }
        }

        /// <summary>
        /// A custom fluid takes its density and viscosity from the user's tables, as the sensor
        /// limits do.
        /// </summary>
        private double CalcRe(ReynoldsNumberFinder finder, double dp, double p, double t)
        {
            return fluid.customFluid == null
                ? finder.CalcRe(dp, p, t)
                : finder.CalculateReForCustomFluid(dp, p, t, fluid.customFluid, fluid.customFluidMuForCdCalc);
        }
    }
}
