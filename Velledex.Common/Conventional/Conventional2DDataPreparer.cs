/*
 * Fills the p, t and y grids when Prepare runs, which the 2D generator does before it fits.
 * Subclasses change only the value at each point by overriding Value, or compute extra state
 * before calling the base Prepare.
 */
using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Conventional
{
    /// <summary>
    /// Samples an equation of pressure (psia) and temperature (deg.F) on an even grid over the
    /// operating range, rows by temperature and columns by pressure.
    /// </summary>
    public class Conventional2DDataPreparer
    {
        protected readonly FluidParams fluid;
        protected readonly PrimaryElementParams pe;
        protected readonly Conventional2DParams pars;
        protected readonly ReferenceEquation refEq;

        public double[,] p;
        public double[,] t;
        public double[,] y;

        public Conventional2DDataPreparer(FluidParams fluid, PrimaryElementParams pe, Conventional2DParams pars, ReferenceEquation refEq)
        {
            this.fluid = fluid;
            this.pe = pe;
            this.pars = pars;
            this.refEq = refEq;
        }

        public virtual void Prepare()
        {
            int np = pars.N1;
            int nt = pars.NT;
            p = new double[nt, np];
            t = new double[nt, np];
            y = new double[nt, np];
            for (int row = 0; row < nt; row++)
            {
                for (int col = 0; col < np; col++)
                {
                    // Both axes include their end points: for example pmin 100, pmax 500 and N1 =
                    // 5 give columns at 100, 200, 300, 400 and 500. Each row repeats these
                    // pressures at one temperature.
                    p[row, col] = fluid.pmin + col * (fluid.pmax - fluid.pmin) / (np - 1);
                    t[row, col] = fluid.tmin + row * (fluid.tmax - fluid.tmin) / (nt - 1);
                    y[row, col] = Value(p[row, col], t[row, col]);
                }
            }
        }

        /// <summary>
        /// Default sample: the reference equation at the grid point, with no adjustment.
        /// </summary>
        protected virtual double Value(double pressure, double temperature)
        {
            return refEq.Calculate(pressure, temperature);
        }
    }
}
