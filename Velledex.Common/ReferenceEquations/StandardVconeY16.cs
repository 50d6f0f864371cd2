/*
 * Computes a V-cone expansion factor. betaRatio is sqrt(1 - (coneD/pipeD)²), and the result is 1 -
 * (0.649 + 0.696 · betaRatio⁴) · deltaP / κ. Both Calculate overloads only store the pressure-drop
 * ratio before evaluating.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class StandardVconeY16 : ReferenceEquation
    {
        double deltaP;
        readonly double isentropicExponent;
        double pipeD;
        double coneD;
        double betaRatio;
        readonly string phase;

        public StandardVconeY16(FluidParams fluid, PrimaryElementParams pe)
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

            // For example, coneD 3 and pipeD 4 give 1 - 0.5625 = 0.4375 and betaRatio ≈ 0.661.
            // With deltaP 0.1 and κ 1.4 the result is about 0.944. A cone larger than the pipe
            // makes the root NaN.
            betaRatio = 1 - Math.Pow(coneD / pipeD, 2);
            betaRatio = Math.Pow(betaRatio, 0.5);
            result = 1 - (0.649 + 0.696 * Math.Pow(betaRatio, 4)) * (1 / isentropicExponent) * deltaP;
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
