using System;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// The user's compressibility table of a custom gas (fluid.customFluid: 9 pressures in psia by
    /// 7 temperatures in deg.F, point i at pressure i % 9 and temperature i / 9) on the fit grid:
    /// each grid point takes Z interpolated linearly in pressure and temperature between the table's
    /// neighbours, and is fitted as MCoeff*sqrt(1/Z) like the other compressibilities.
    /// </summary>
    public class Chebychev2DCustomGasPreparer : Chebychev2DDataPreparer
    {
        private const int Pressures = 9;

        public Chebychev2DCustomGasPreparer(FluidParams fluid, PrimaryElementParams pe, Chebychev2DParams pars)
            : base(fluid, pe, pars, null)
        {
        }

        public override void Prepare()
        {
            FillGrid();
            for (int nrow = 0; nrow <= t.GetUpperBound(0); nrow++)
            {
                for (int ncol = 0; ncol <= p.GetUpperBound(1); ncol++)
                {
                    y[nrow, ncol] = Interpolate(p[nrow, ncol], t[nrow, ncol]);
                    sqrtOneDivY[nrow, ncol] = MCoeff * Math.Sqrt(1.0 / y[nrow, ncol]);
                }
            }
            Normalize();
        }

        private double Interpolate(double pressure, double temperature)
        {
            double[] tp = fluid.customFluid.p;
            double[] tt = fluid.customFluid.t;
            int temperatures = tt.Length / Pressures;
            int i = Below(k => tp[k], Pressures, pressure);
            int j = Below(k => tt[k * Pressures], temperatures, temperature);
            double fp = Fraction(tp[i], tp[i + 1], pressure);
            double ft = Fraction(tt[j * Pressures], tt[(j + 1) * Pressures], temperature);
            double low = Between(j * Pressures + i, fp);
            double high = Between((j + 1) * Pressures + i, fp);
            return low + (high - low) * ft;
        }

        private double Between(int point, double fraction)
        {
            double[] z = fluid.customFluid.y;
            return z[point] + (z[point + 1] - z[point]) * fraction;
        }

        /// <summary>
        /// The index of the table interval that holds x (the first or last one outside the table).
        /// </summary>
        private static int Below(Func<int, double> axis, int count, double x)
        {
            int k = 0;
            while (k < count - 2 && x > axis(k + 1))
            {
                k++;
            }
            return k;
        }

        private static double Fraction(double from, double to, double x)
        {
            return to == from ? 0 : (x - from) / (to - from);
        }
    }
}
