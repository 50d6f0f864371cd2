/*
 * Computes a flange-tap orifice discharge coefficient. It adds pipe-size terms to the corner-tap
 * correlation: exponentials in 1/pipeD, the bb term, and a small-pipe correction. Each Calculate
 * overload raises a low Reynolds number to a floor, writing it to pe.reynolds, before evaluating.
 * The temperature overload corrects both beta and pipeD for the floor only, then restores both, so
 * the correlation keeps the construction-time geometry.
 */
using System;


namespace Velledex.Common.ReferenceEquations
{
    public class ISOFlangeTapOrificeMeterCd7_8 : ReferenceEquation // HD FLANGE TAP INITIAL CD=0.6 - CD 7
    {
        private double beta;
        private double reynolds;
        private double pipeD;

        public ISOFlangeTapOrificeMeterCd7_8( FluidParams fluid,PrimaryElementParams pe)
            : base(fluid, pe)
        {            
            this.beta = pe.beta;
            this.reynolds = pe.reynolds;
            this.pipeD = pe.pipeD;
        }

        public override void Calculate()
        {
            double aa = System.Math.Pow(19000 * this.beta / this.reynolds, 0.8);  // Cd3
            // Example: pipeD 4 and beta 0.5 give bb = 2/(4·0.5) = 1.
            double bb = 2 / (this.pipeD * (1 - this.beta));
            this.result = 0.5961 + 0.0261 * System.Math.Pow(this.beta, 2) - 0.216 * System.Math.Pow(this.beta, 8) +
                0.000521 * System.Math.Pow((this.beta * 1000000) / this.reynolds, 0.7) +
                (0.0188 + 0.0063 * aa) * System.Math.Pow(this.beta, 3.5) * System.Math.Pow(1000000 / this.reynolds, 0.3) +
                (0.043 + 0.08 * System.Math.Pow(Math.E, -10 / this.pipeD) - 0.123 * System.Math.Pow(Math.E, -7 / this.pipeD)) * (1 - 0.11 * aa) * (System.Math.Pow(this.beta, 4) / (1 - System.Math.Pow(this.beta, 4)))
                - 0.031 * (bb - 0.8 * System.Math.Pow(bb, 1.1)) * System.Math.Pow(this.beta, 1.3);
            // The correction applies up to and including 2.8, where it adds zero.
            if (this.pipeD <= 2.8)
            {
                this.result += 0.011 * (0.75 - this.beta) * (2.8 - this.pipeD);
            }


        }

        public double CalculateBetaWithTnom(double t)
        {
            double testB = CalcThermalExpansion(t, pe.elementAlpha, pe.elementTRef);
            double standB = CalcThermalExpansion(fluid.tnom, pe.elementAlpha, pe.elementTRef);
            double uncorrectedOrificeD = (pe.elementD / testB) * standB;
            double testP = CalcThermalExpansion(t, pe.pipeAlpha, pe.pipeTRef);
            double standP = CalcThermalExpansion(fluid.tnom, pe.pipeAlpha, pe.pipeTRef);

            return uncorrectedOrificeD / ((pe.pipeD / testP) * standP);
        }

        public override double Calculate(double reynoldsNumber)
        {
            // The first check floors Reynolds at 4000, writing pe.reynolds; the second then raises
            // it to 4318·beta²·pipeD if that is higher. For example, beta 0.5 and pipeD 4 give
            // 4318, so pe.reynolds can be written twice.
            double aa = 4318 * this.beta * this.beta * this.pipeD;
            if (reynoldsNumber < 4000)
            {
                this.reynolds = 4000;
                pe.reynolds = 4000;
            }
            else
            {
                this.reynolds = reynoldsNumber;
            }
            if (this.reynolds < aa)
            {
                this.reynolds = aa;
                pe.reynolds = aa;
            }
            Calculate();
            return this.result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            double currentBeta = this.beta;
            this.beta = CalculateBetaWithTnom(temperature); // Ev116 : Beta correction
            double currentPipeD = this.pipeD;
            double testP = CalcThermalExpansion(temperature, pe.pipeAlpha, pe.pipeTRef);
            double standP = CalcThermalExpansion(fluid.tnom, pe.pipeAlpha, pe.pipeTRef);
            this.pipeD = (pe.pipeD / testP) * standP;	// Ev116 : Pipe Id correction;						

            this.reynolds = reynoldsNumber;
            // Unlike the one-argument overload, the floor here is at least 5000. Example:
            // corrected beta 0.7 and pipeD 2 give 4318·0.49·2 = 4231.6, so 5000 wins.
            double cc = System.Math.Max(5000, 4318 * this.beta * this.beta * this.pipeD);
            if (reynoldsNumber < cc)
            {
                pe.reynolds = this.reynolds = cc;
            }
            // Both values are restored so Calculate() evaluates with the construction-time beta
            // and pipeD.
            this.beta = currentBeta;
            this.pipeD = currentPipeD;

            Calculate();
            return this.result;
        }
    }
}
