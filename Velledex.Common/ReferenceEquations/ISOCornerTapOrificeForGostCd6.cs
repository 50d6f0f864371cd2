/*
 * Computes the same corner-tap correlation and small-pipe term as the plain corner-tap equation,
 * but with different Reynolds floors: 5000 for beta 0.1 to 0.56 and 16000·beta² above 0.56. The
 * temperature overload uses CalculateBetaWithTnom's corrected beta only to choose the floor. It
 * restores the construction-time beta before evaluating, and pe.reynolds is written only when a
 * floor is applied.
 */
using System;


namespace Velledex.Common.ReferenceEquations
{
    public class ISOCornerTapOrificeForGostCd6 : ReferenceEquation // HD CORNER TAP INITIAL CD=0.6 - CD 6
    {
        private double beta;
        private double reynolds;
        private double pipeD;


        public ISOCornerTapOrificeForGostCd6(FluidParams fluid, PrimaryElementParams pe)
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
            if (this.pipeD < 2.8)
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
            this.reynolds = reynoldsNumber;
            // Example: at beta 0.55 the floor is 5000 rather than 16000·0.3025 = 4840; at beta 0.6
            // it becomes 5760.
            if (this.beta >= 0.1 && this.beta <= 0.56 && reynoldsNumber < 5000)
            {
                this.reynolds = 5000;
                pe.reynolds = 5000;
            }

            if (this.beta > 0.56 && reynoldsNumber < 16000 * this.beta * this.beta)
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

            if (this.beta >= 0.1 && this.beta <= 0.56 && reynoldsNumber < 5000)
            {
                this.reynolds = 5000;
                pe.reynolds = 5000;
            }

            if (this.beta > 0.56 && reynoldsNumber < 16000 * this.beta * this.beta)
            {
                this.reynolds = 16000 * this.beta * this.beta;
                pe.reynolds = this.reynolds;
            }
            // Restoring beta keeps the correlation on pe.beta from construction.
            this.beta = currentBeta;
            Calculate();
            return this.result;
        }

    }
}
