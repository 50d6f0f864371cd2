using System;
using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Samples a reference equation of one argument for a 1D fit. By default the argument is the
    /// temperature: s is the reciprocal Rankine temperature, evenly spaced between tmax and tmin,
    /// x holds the temperatures in deg.R and y the equation's values at them in deg.F. With
    /// byPressure the argument is the pressure in psia and s = x = p from pmin to pmax.
    /// </summary>
    public class Chebychev1DDataPreparer
    {
        protected readonly FluidParams fluid;
        protected readonly PrimaryElementParams pe;
        protected readonly ReferenceEquation refEq;
        protected readonly bool byPressure;

        /// <summary>
        /// Fits the square root of the equation's value (densities) instead of the value.
        /// </summary>
        protected bool squareRoot;

        /// <summary>
        /// Number of polynomial terms.
        /// </summary>
        public int degree;

        public int points;

        /// <summary>
        /// Multiplier applied with the sample mean to scale the fit back.
        /// </summary>
        public double kf = 1.0;

        /// <summary>
        /// Smallest fit argument.
        /// </summary>
        public double sMin;

        public double[] s;
        public double[] x;
        public double[] y;

        public Chebychev1DDataPreparer(FluidParams fluid, PrimaryElementParams pe, Chebychev1DParams pars, ReferenceEquation refEq)
            : this(fluid, pe, pars, refEq, false)
        {
        }

        public Chebychev1DDataPreparer(FluidParams fluid, PrimaryElementParams pe, Chebychev1DParams pars, ReferenceEquation refEq, bool byPressure)
        {
            this.fluid = fluid;
            this.pe = pe;
            this.refEq = refEq;
            this.byPressure = byPressure;
            degree = pars.Degree;
            points = pars.Points;
        }

        public virtual void Prepare()
        {
            if (byPressure)
            {
                Sample(fluid.pmin, fluid.pmax);
                for (int k = 0; k < points; k++)
                {
                    x[k] = s[k];
                    y[k] = Value(refEq.Calculate(x[k]));
                }
            }
            else
            {
                Sample(1.0 / (fluid.tmax + 459.67), 1.0 / (fluid.tmin + 459.67));
                for (int k = 0; k < points; k++)
                {
                    x[k] = 1.0 / s[k];
                    y[k] = Value(refEq.Calculate(x[k] - 459.67));
                }
            }
        }

        /// <summary>
        /// Allocates the arrays and spaces s evenly from sLow to sHigh.
        /// </summary>
        protected void Sample(double sLow, double sHigh)
        {
            s = new double[points];
            x = new double[points];
            y = new double[points];
            sMin = sLow;
            for (int k = 0; k < points; k++)
            {
                s[k] = sLow + k * (sHigh - sLow) / (points - 1);
            }
        }

        protected double Value(double v)
        {
            return squareRoot ? Math.Sqrt(v) : v;
        }
    }
}
