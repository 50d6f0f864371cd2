using System;
using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Compressibility of superheated steam; grid temperatures under the steam's lower bound at a
    /// pressure (SteamWater97.TlowerBound) are evaluated at that bound.
    /// </summary>
    public class Chebychev2DCompressibilitySteamSub2Preparer : Chebychev2DDataPreparer
    {
        public Chebychev2DCompressibilitySteamSub2Preparer(FluidParams fluid, PrimaryElementParams pe, Chebychev2DParams pars, ReferenceEquation refEq)
            : base(fluid, pe, pars, refEq)
        {
        }

        public override void Prepare()
        {
            FillGrid();
            var steam = new SteamWater97();
            for (int ncol = 0; ncol <= p.GetUpperBound(1); ncol++)
            {
                double tLow = steam.TlowerBound(p[0, ncol]);
                for (int nrow = 0; nrow <= t.GetUpperBound(0); nrow++)
                {
                    y[nrow, ncol] = refEq.Calculate(p[nrow, ncol], Math.Max(t[nrow, ncol], tLow));
                    sqrtOneDivY[nrow, ncol] = MCoeff * Math.Sqrt(1.0 / y[nrow, ncol]);
                }
            }
            Normalize();
        }
    }
}
