/*
 * Computes a coefficient for an averaging probe from the blockage ratio beta = 4·width/(π·pipeD)
 * and the coefficients C1 and C2, and writes beta to pe.betaCorrected. The probe width is assigned
 * only by the two-argument Calculate, which corrects it for thermal expansion. The one-argument
 * and parameterless overloads therefore reuse whatever width that call last stored, so the
 * two-argument call has to come first.
 */
using System;

namespace Velledex.Common.ReferenceEquations
{
    public class Annubar585AndDiamondIIPlusCd23 : ReferenceEquation
    {
        private double beta;
        private double pipeD;
        private double probeWidth;
        private double coeffC1;
        private double coeffC2;
        private double[] elementAlpha;
        private double elementTRef;

        public Annubar585AndDiamondIIPlusCd23( FluidParams fluid, PrimaryElementParams pe)
            : base( fluid,pe)
        {
            this.pipeD = pe.pipeD;
            this.coeffC1 = pe.C1;
            this.coeffC2 = pe.C2;
            this.elementAlpha = pe.elementAlpha;
            this.elementTRef = pe.elementTRef;
        }

        public override void Calculate()
        {
            this.beta = 4 * this.probeWidth / (Math.PI * this.pipeD);
            pe.betaCorrected = beta;
            // Example: beta 0.1, C1 0.5, C2 1 give 0.9/√(1 − 0.5·0.81) = 0.9/0.771 ≈ 1.167.
            this.result = (1 - coeffC2 * this.beta) / Math.Sqrt(1 - coeffC1 * Math.Pow((1 - coeffC2 * this.beta), 2));
        }

        public override double Calculate(double reynoldsNumber)
        {
            // The Reynolds number does not enter the formula; a value below 10 only writes 10 to
            // the shared pe.reynolds.
            if (reynoldsNumber < 10)
            {
                pe.reynolds = 10;
            }
            Calculate();
            return this.result;
        }


        public override double Calculate(double reynoldsNumber, double temperature)
        {
            if (reynoldsNumber < 10)
            {
                pe.reynolds = 10;
            }
            // The construction-time width is scaled by 1 + alpha·(T − elementTRef), so beta
            // follows the element's expansion away from its reference temperature.
            this.probeWidth = this.pe.probeWidth * (1 + this.CalcAlpha(temperature, elementAlpha) * (temperature - this.elementTRef));
            Calculate();
            return this.result;
        }
    }
}
