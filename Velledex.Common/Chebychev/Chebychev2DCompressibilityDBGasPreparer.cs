using System;
using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Compressibility of a databank gas. Below 97.5% of the critical pressure, grid temperatures
    /// under the saturation temperature are evaluated at the saturation temperature, as the fit
    /// evaluator does, so no point lies in the liquid.
    /// </summary>
    public class Chebychev2DCompressibilityDBGasPreparer : Chebychev2DDataPreparer
    {
        public Chebychev2DCompressibilityDBGasPreparer(FluidParams fluid, PrimaryElementParams pe, Chebychev2DParams pars, ReferenceEquation refEq)
            : base(fluid, pe, pars, refEq)
        {
        }

        public override void Prepare()
        {
            FillGrid();
            var tSat = new DBGasSaturationTemperature(fluid, pe);
            for (int ncol = 0; ncol <= p.GetUpperBound(1); ncol++)
            {
                double pressure = p[0, ncol];
                double tLow = pressure / pCrit <= 0.975 ? tSat.Calculate(pressure) : double.MinValue;
                for (int nrow = 0; nrow <= t.GetUpperBound(0); nrow++)
                {
                    y[nrow, ncol] = refEq.Calculate(pressure, Math.Max(t[nrow, ncol], tLow));
                    sqrtOneDivY[nrow, ncol] = MCoeff * Math.Sqrt(1.0 / y[nrow, ncol]);
                }
            }
            Normalize();
        }
    }
}
