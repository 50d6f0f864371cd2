using System;
using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Samples a reference equation of pressure (psia) and temperature (deg.F) on a grid for a 2D
    /// fit. Rows are temperatures, evenly spaced in s = 1/(t + 459.67) between tmax and tmin;
    /// columns are pressures, evenly spaced from pmin to pmax. sqrtOneDivY holds the fitted
    /// quantity; this base fits the equation's value itself (enthalpy), the compressibility
    /// preparers fit MCoeff*sqrt(1/Z), which is proportional to sqrt(density*T/p).
    /// </summary>
    public class Chebychev2DDataPreparer
    {
        protected readonly FluidParams fluid;
        protected readonly PrimaryElementParams pe;
        public readonly ReferenceEquation refEq;

        public int np;
        public int nt;
        public int npOver;
        public int ntOver;

        public double[,] p;
        public double[,] t;
        public double[,] s;
        public double[,] y;
        public double[,] sqrtOneDivY;

        /// <summary>
        /// Grid coordinates of each point, filled row by row: pressure and temperature index.
        /// </summary>
        public double[] xp;
        public double[] xs;

        public double pMin;
        public double sMin;
        public double deltaP;
        public double deltaS;
        public double pCrit;

        /// <summary>
        /// sqrt(144*M/1545.35): with it, MCoeff*sqrt(1/Z) squared times p/T is the gas density in
        /// lb/ft3 (p psia, T deg.R).
        /// </summary>
        public double MCoeff;

        /// <summary>
        /// Largest absolute fitted value; Normalize divides the grid by it.
        /// </summary>
        public double maxSqrtOneDivY;

        public Chebychev2DDataPreparer(FluidParams fluid, PrimaryElementParams pe, Chebychev2DParams pars, ReferenceEquation refEq)
        {
            this.fluid = fluid;
            this.pe = pe;
            this.refEq = refEq;
            np = pars.NP;
            nt = pars.NT;
            npOver = pars.NPOver;
            ntOver = pars.NTOver;

            int gridP = Math.Max(np, npOver);
            int gridT = Math.Max(nt, ntOver);
            p = new double[gridT, gridP];
            t = new double[gridT, gridP];
            s = new double[gridT, gridP];
            y = new double[gridT, gridP];
            sqrtOneDivY = new double[gridT, gridP];
            xp = new double[gridT * gridP];
            xs = new double[gridT * gridP];

            pMin = fluid.pmin;
            deltaP = (fluid.pmax - fluid.pmin) / (gridP - 1);
            sMin = 1.0 / (fluid.tmax + 459.67);
            deltaS = (1.0 / (fluid.tmin + 459.67) - sMin) / (gridT - 1);
            pCrit = fluid.pcrit;
            MCoeff = Math.Sqrt(144.0 * fluid.mweight / 1545.35);
        }

        public virtual void Prepare()
        {
            FillGrid();
            for (int nrow = 0; nrow <= t.GetUpperBound(0); nrow++)
            {
                for (int ncol = 0; ncol <= p.GetUpperBound(1); ncol++)
                {
                    y[nrow, ncol] = refEq.Calculate(p[nrow, ncol], t[nrow, ncol]);
                    sqrtOneDivY[nrow, ncol] = y[nrow, ncol];
                }
            }
            Normalize();
        }

        /// <summary>
        /// Sets p, t, s and the grid coordinates xp, xs of every point.
        /// </summary>
        protected void FillGrid()
        {
            int count = 0;
            for (int nrow = 0; nrow <= t.GetUpperBound(0); nrow++)
            {
                for (int ncol = 0; ncol <= p.GetUpperBound(1); ncol++)
                {
                    p[nrow, ncol] = ncol * deltaP + pMin;
                    t[nrow, ncol] = 1.0 / (nrow * deltaS + sMin) - 459.67;
                    s[nrow, ncol] = 1.0 / (t[nrow, ncol] + 459.67);
                    xp[count] = (p[nrow, ncol] - pMin) / deltaP;
                    xs[count++] = (s[nrow, ncol] - sMin) / deltaS;
                }
            }
        }

        /// <summary>
        /// Scales sqrtOneDivY by its largest absolute value, kept in maxSqrtOneDivY.
        /// </summary>
        public void Normalize()
        {
            maxSqrtOneDivY = 0;
            foreach (double v in sqrtOneDivY)
            {
                maxSqrtOneDivY = Math.Max(maxSqrtOneDivY, Math.Abs(v));
            }
            for (int nrow = 0; nrow <= sqrtOneDivY.GetUpperBound(0); nrow++)
            {
                for (int ncol = 0; ncol <= sqrtOneDivY.GetUpperBound(1); ncol++)
                {
                    sqrtOneDivY[nrow, ncol] /= maxSqrtOneDivY;
                }
            }
        }
    }
}
