/*
 * Computes a wafer-cone expansion factor with the same shape as the V-cone one: 1 - (0.755 + 6.787
 * · betaRatio⁸) · deltaP / κ, where betaRatio = sqrt(1 - (coneD/pipeD)²). The pressure-drop ratio
 * is set per call.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class StandardWaferConeY17 : ReferenceEquation
    {
        double deltaP;
        readonly double isentropicExponent;
        double pipeD;
        double coneD;
        double betaRatio;
        readonly string phase;

        public StandardWaferConeY17(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            isentropicExponent = fluid.kappa;
            coneD = pe.elementD;
            pipeD = pe.pipeD;
            phase = fluid.phase;
        }

        public override void Calculate()
        {
            // An exact, case-sensitive match; for a liquid the factor is exactly 1.
            if (phase == "LIQUID")
            {
                result = 1; // useful case when using CABS to calculate Flow Rates with measured dp
                return;
            }

            betaRatio = 1 - Math.Pow(coneD / pipeD, 2);
            betaRatio = Math.Pow(betaRatio, 0.5);
            // For example, coneD 3 and pipeD 4 give betaRatio⁸ = 0.4375⁴ ≈ 0.0366, so the bracket
            // is about 1.004. With deltaP 0.1 and κ 1.4 the result is about 0.928.
            result = 1 - (0.755 + 6.787 * Math.Pow(betaRatio, 8)) * (1 / isentropicExponent) * deltaP;
        }

        public override double Calculate(double dPoverPressure)
        {
            deltaP = dPoverPressure;
            Calculate();
            return result;
        }

        public override double Calculate(double dPoverPressure, double temperature)
        {
            deltaP = dPoverPressure;
            Calculate();
            return result;
        }
    }
}
