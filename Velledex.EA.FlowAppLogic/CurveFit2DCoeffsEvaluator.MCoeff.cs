using System;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
    public partial class CurveFit2DCoeffsEvaluator
    {
        /// <summary>
        /// The M coefficient sqrt(144 M / 1545.35) with the molecular weight of the wet gas at
        /// the point, as Chebychev2DCompressibilityAgaDcmWithWaterVaporPreparer fits it.
        /// </summary>
        private double CalcMCoeffForAgaDcmWithWaterVapor(ReferenceEquation refEq, double p, double t)
        {
            double molWt = ((AgaDcm)refEq).CalcMolecularWeight(p, t);
            return Math.Sqrt(144.0 * molWt / 1545.35);
        }
    }
}
