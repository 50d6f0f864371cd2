/*
 * Computes an orifice expansion factor as 1 - (0.333 + 1.145(β² + 0.7β⁵ + 12β¹³)) · deltaP / κ. β
 * and κ are fixed at construction, and the pressure-drop ratio is supplied per call.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class MeasuredOrificeY13 : ReferenceEquation
    {
        double deltaP;
        readonly double isentropicExponent;
        readonly double orificeBeta;
        readonly string phase;

        public MeasuredOrificeY13(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            isentropicExponent = fluid.kappa;
            orificeBeta = pe.beta;
            phase = fluid.phase;
        }

        public override void Calculate()
        {
            // An exact, case-sensitive match; any other phase text goes through the gas formula.
            if (phase == "LIQUID")
            {
                result = 1; // useful case when using CABS to calculate Flow Rates with measured dp
                return;
            }

            // For example, β 0.5, deltaP 0.1 and κ 1.3 make the bracket about 0.646, giving 1 -
            // 0.0497 ≈ 0.950.
            result = 1 - (0.333 + (1.145) * (Math.Pow(orificeBeta, 2) + 0.7 * Math.Pow(orificeBeta, 5) + 12 * Math.Pow(orificeBeta, 13))) * (1 / isentropicExponent) * deltaP;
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
