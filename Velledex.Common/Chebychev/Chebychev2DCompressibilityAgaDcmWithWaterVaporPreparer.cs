/*
 * Fills a grid of pressure against inverse absolute temperature, evaluates the AGA DCM reference
 * equation at each node, then scales sqrt(1/y) by a per-node molecular-weight factor. All grid
 * coordinates are set in a first pass before any reference evaluation, and base Normalize() runs
 * last.
 */
using System;
using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Chebychev
{
    public class Chebychev2DCompressibilityAgaDcmWithWaterVaporPreparer : Chebychev2DDataPreparer
    {
        public Chebychev2DCompressibilityAgaDcmWithWaterVaporPreparer(FluidParams fluid, PrimaryElementParams pe, Chebychev2DParams pars, ReferenceEquation refEq)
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
                    // Rows step s, the inverse Rankine temperature, and convert it to °F; e.g.
                    // sMin 0.001, deltaS 0.0001, nrow 2 gives 833.33 °R, so t ≈ 373.66 °F.
                    t[nrow, ncol] = 1.0 / (nrow * deltaS + sMin) - 459.67;
                    s[nrow, ncol] = 1.0 / (t[nrow, ncol] + 459.67);

                    // Nodes are flattened row-major by count, so xp and xs hold the column and row
                    // indices as doubles.
                    xp[count] = (p[nrow, ncol] - pMin) / deltaP;
                    xs[count++] = (s[nrow, ncol] - sMin) / deltaS;
                }
            }

            for (int nrow = 0; nrow <= t.GetUpperBound(0); nrow++)
            {
                for (int ncol = 0; ncol <= p.GetUpperBound(1); ncol++)
                {
                    y[nrow, ncol] = refEq.Calculate(p[nrow, ncol], t[nrow, ncol]);
                    // Throws InvalidCastException unless refEq is an AgaDcm.
                    double molWt = ((AgaDcm)refEq).CalcMolecularWeight(p[nrow, ncol], t[nrow, ncol]);
                    // The factor is recomputed at every node because molecular weight is evaluated
                    // at that node's p and t.
                    double sqrtZRatio = Math.Sqrt(144.0 * molWt / 1545.35);
                    sqrtOneDivY[nrow, ncol] = sqrtZRatio * Math.Sqrt(1.0 / y[nrow, ncol]);
                }
            }

            Normalize();
        }
    }
}
