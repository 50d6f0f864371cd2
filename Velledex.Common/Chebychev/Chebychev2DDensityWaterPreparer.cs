using System;
using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Square root of the water density; grid temperatures above the water's upper bound at a
    /// pressure (SteamWater97.TupperBound) are evaluated at that bound.
    /// </summary>
    public class Chebychev2DDensityWaterPreparer : Chebychev2DDataPreparer
    {
        public Chebychev2DDensityWaterPreparer(FluidParams fluid, PrimaryElementParams pe, Chebychev2DParams pars, ReferenceEquation refEq)
            : base(fluid, pe, pars, refEq)
        {
        }

        public override void Prepare()
        {
            FillGrid();
            var water = new SteamWater97();
            for (int ncol = 0; ncol <= p.GetUpperBound(1); ncol++)
            {
                double tHigh = water.TupperBound(p[0, ncol]);
                for (int nrow = 0; nrow <= t.GetUpperBound(0); nrow++)
                {
                    y[nrow, ncol] = refEq.Calculate(p[nrow, ncol], Math.Min(t[nrow, ncol], tHigh));
                    sqrtOneDivY[nrow, ncol] = Math.Sqrt(y[nrow, ncol]);
                }
            }
            Normalize();
        }
    }
}
