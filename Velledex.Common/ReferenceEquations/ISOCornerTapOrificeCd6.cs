/*
 * Computes a corner-tap orifice discharge coefficient from beta and a Reynolds number, using a
 * correlation plus a small-pipe term. The Calculate overloads first raise a too-low Reynolds
 * number to a beta-dependent floor, write that floor to pe.reynolds, and then evaluate. The
 * temperature overload derives beta with CalculateBetaWithTnom only to pick the floor; it restores
 * the construction-time beta before evaluating.
 */
using System;


namespace Velledex.Common.ReferenceEquations
{
    public class ISOCornerTapOrificeCd6 : ReferenceEquation // HD CORNER TAP INITIAL CD=0.6 - CD 6
    {
        private double beta;
        private double reynolds;
        private double pipeD;

        
        public ISOCornerTapOrificeCd6( FluidParams fluid,PrimaryElementParams pe)
            : base(fluid, pe)
        {            
            this.beta = pe.beta;
            this.reynolds = pe.reynolds;
            this.pipeD = pe.pipeD;
        }

        public override void Calculate()
        {
            double aa = System.Math.Pow(19000 * this.beta / this.reynolds, 0.8); // Cd3

            this.result = 0.5961 + 0.0261 * System.Math.Pow(this.beta, 2) - 0.216 * System.Math.Pow(this.beta, 8) +
                        0.000521 * System.Math.Pow(this.beta * 1000000 / this.reynolds, 0.7) +
                        (0.0188 + 0.0063 * aa) * System.Math.Pow(this.beta, 3.5) * System.Math.Pow(1000000 / this.reynolds, 0.3);
            // Example: beta 0.5 and pipeD 2 add 0.011·0.25·0.8 = 0.0022; at pipeD 2.8 or more
            // nothing is added.
            if (this.pipeD < 2.8)
            {
                this.result += 0.011 * (0.75 - this.beta) * (2.8 - this.pipeD);
            }
        }

        public double CalculateBetaWithTnom(double t)
        {
            // Each diameter is divided by its expansion factor at t and multiplied by the factor
            // at fluid.tnom. If element and pipe share alpha and reference temperature, the
            // factors cancel and the result is pe.elementD/pe.pipeD.
            double testB = CalcThermalExpansion(t, pe.elementAlpha, pe.elementTRef);
            double standB = CalcThermalExpansion(fluid.tnom, pe.elementAlpha, pe.elementTRef);
            double uncorrectedOrificeD = (pe.elementD / testB) * standB;
            double testP = CalcThermalExpansion(t, pe.pipeAlpha, pe.pipeTRef);
            double standP = CalcThermalExpansion(fluid.tnom, pe.pipeAlpha, pe.pipeTRef);

            return uncorrectedOrificeD / ((pe.pipeD / testP) * standP);
        }

        public override double Calculate(double reynoldsNumber)
        {
            this.reynolds = reynoldsNumber;
            // Beta from 0.1 to 0.5 floors Reynolds at 4000. Above 0.5 the floor is 16000·beta²,
            // e.g. 5760 at beta 0.6. Below 0.1 no floor applies, and pe.reynolds changes only when
            // a floor does.
            if (this.beta >= 0.1 && this.beta <= 0.5 && reynoldsNumber < 4000)
            {
                this.reynolds = 4000;
                pe.reynolds = 4000;
            }

            if (this.beta > 0.5 && reynoldsNumber < 16000 * this.beta * this.beta)
            {
                this.reynolds = 16000 * this.beta * this.beta;
                pe.reynolds = this.reynolds;
            }
            Calculate();
            return this.result;

        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            this.reynolds = reynoldsNumber;
            double currentBeta = this.beta;
            // Ev116 : Beta correction
            
            this.beta = CalculateBetaWithTnom(temperature);

            if (this.beta >= 0.1 && this.beta <= 0.5 && reynoldsNumber < 4000)
            {
                this.reynolds = 4000;
                pe.reynolds = 4000;
            }

            if (this.beta > 0.5 && reynoldsNumber < 16000 * this.beta * this.beta)
            {
                this.reynolds = 16000 * this.beta * this.beta;
                pe.reynolds = this.reynolds;
            }
            // The correlation therefore still uses pe.beta from construction; only the floor saw
            // the corrected beta.
            this.beta = currentBeta;
            Calculate();
            return this.result;
        }
    
    }
}
