/*
 * Computes the gas expansion factor of a differential-pressure meter from the beta ratio, the
 * isentropic exponent and the fractional pressure drop passed to either Calculate overload, giving
 * 1 for liquids.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class AdiabaticExpansionFactorY1 : ReferenceEquation
    {
        private double betaRatio;
        private double deltaP;
        private double isentropicExponent;
        private string phase;

        public AdiabaticExpansionFactorY1(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            this.betaRatio = pe.beta;
            this.isentropicExponent = fluid.kappa;
            this.phase = fluid.phase;
        }

        public override void Calculate()
        {
            // At zero drop the last factor below is 0/0; its limit, and Y1's, is 1.
            if (phase == "LIQUID" || deltaP == 0)
            {
                result = 1.0;
                return;
            }

            // deltaP is the fractional pressure drop, so temp is the downstream-to-upstream
            // pressure ratio.
            double temp = 1.0 - deltaP;
            // With kappa 1.4, beta 0.5 and deltaP 0.1, temp is 0.9 and this product comes to about
            // 0.885, so the square root below gives roughly 0.94.
            result = isentropicExponent / (isentropicExponent - 1.0) * Math.Pow(temp, 2.0 / isentropicExponent) * ((1.0 - Math.Pow(betaRatio, 4.0)) / (1.0 - Math.Pow(betaRatio, 4.0) * Math.Pow(temp, 2.0 / isentropicExponent))) * ((1.0 - Math.Pow(temp, (isentropicExponent - 1.0) / isentropicExponent)) / (1.0 - temp));

            result = Math.Sqrt(result);
        }

        public override double Calculate(double dPoverP)
        {
            deltaP = dPoverP;
            Calculate();
            return result;
        }

        /// <summary>
        /// The temperature argument is not used, so this overload returns the same value as the
        /// single-argument one.
        /// </summary>
        public override double Calculate(double dPoverP, double temperature)
        {
            deltaP = dPoverP;
            Calculate();
            return result;
        }
    }
}
