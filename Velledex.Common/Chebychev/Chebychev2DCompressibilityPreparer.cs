/*
 * Builds a pressure against inverse-temperature grid and, in one pass per node, sets the
 * coordinates, the reference value y and MCoeff·sqrt(1/y), then hands the filled arrays to
 * Normalize().
 */
using System;

namespace Velledex.Common.Chebychev
{
    public class Chebychev2DCompressibilityPreparer : Chebychev2DDataPreparer
    {
        public Chebychev2DCompressibilityPreparer(FluidParams fluid, PrimaryElementParams pe, Chebychev2DParams pars, ReferenceEquations.ReferenceEquation refEq)
            : base(fluid, pe, pars, refEq)
        {
            
        }

        public override void Prepare()
        {
            int count = 0;

            for (int nrow = 0; nrow <= t.GetUpperBound(0); nrow++)
            {
                for (int ncol = 0; ncol <= p.GetUpperBound(1); ncol++)
                {
                    p[nrow, ncol] = ncol * deltaP + pMin;
                    // Converts the row's inverse Rankine temperature to °F; s is then rebuilt from
                    // t, so it matches the stored temperature.
                    t[nrow, ncol] = 1.0 / (nrow * deltaS + sMin) - 459.67;
                    s[nrow, ncol] = 1.0 / (t[nrow, ncol] + 459.67);
                    y[nrow, ncol] = refEq.Calculate(p[nrow, ncol], t[nrow, ncol]);
                    // The same MCoeff scales every node.
                    sqrtOneDivY[nrow, ncol] = MCoeff * Math.Sqrt(1.0 / y[nrow, ncol]);

                    xp[count] = (p[nrow, ncol] - pMin) / deltaP;
                    // count advances once per node in row-major order, so xs ends up holding the
                    // row index.
                    xs[count++] = (s[nrow, ncol] - sMin) / deltaS;
                }
            }

            Normalize();
        }
    }
}
