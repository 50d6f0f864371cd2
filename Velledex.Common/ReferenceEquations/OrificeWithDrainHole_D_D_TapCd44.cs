/*
 * Computes a D and D/2 tap coefficient for an orifice with a drain hole. It uses the effective
 * ratio d·(1 + 0.55·(dh/d)²)/D in place of beta. Calculate() rebuilds the ratio from the
 * construction-time diameters and adds the beta⁴ term and the ee term to the corner-tap
 * correlation. Both Calculate overloads apply the 4000 and 16000·ratio² Reynolds floors and write
 * the ratio they tested to pe.betaCorrected. The temperature overload corrects the diameters only
 * for that floor.
 */
using System;

namespace Velledex.Common.ReferenceEquations
{
    public class OrificeWithDrainHole_D_D_TapCd44 : ReferenceEquation // HD D AND D/2 TAP INITIAL CD=0.6 WITH DRAIN HOLE KUTTLER MOD APPLIED - CD 44
    {
        private double pipeD;
        private double drainHoleDiameter;
        private double reynolds;
        private double orificeDiameter;
        private double beta;

        public OrificeWithDrainHole_D_D_TapCd44( FluidParams fluid,PrimaryElementParams pe)
            : base(fluid, pe)
        {           
            this.orificeDiameter = pe.elementD;
            this.pipeD = pe.pipeD;
            this.reynolds = pe.reynolds;
            this.drainHoleDiameter = pe.drainHoleDiameter;
            this.beta = pe.beta;
        }

        public override void Calculate()
        {
            double cc, dd, ee, resultCd;
            double aa = this.drainHoleDiameter / this.orificeDiameter;
            aa = this.orificeDiameter * (1 + 0.55 * aa * aa) / this.pipeD;
            dd = System.Math.Pow(19000 * aa / this.reynolds, 0.8);
            // Example: a ratio of 0.5 gives ee = 0.94/0.5 = 1.88.
            ee = 0.94 / (1 - aa);
            // The exponential factor uses the constants e^-10 and e^-7, so this term does not
            // change with pipe size; the small-pipe term below is then added only for pipeD under
            // 2.8.
            cc = 0.5961 + 0.0261 * aa * aa - 0.216 * System.Math.Pow(aa, 8) + 0.000521 * System.Math.Pow(1000000 * aa / this.reynolds, 0.7) +
                (0.0188 + 0.0063 * dd) * System.Math.Pow(aa, 3.5) * System.Math.Pow(1000000 / this.reynolds, 0.3) +
                (0.043 + 0.08 * System.Math.Pow(Math.E, -10) - 0.123 * System.Math.Pow(Math.E, -7)) * (1 - 0.11 * dd) * (System.Math.Pow(aa, 4) / (1 - System.Math.Pow(aa, 4))) -
                0.031 * (ee - 0.8 * System.Math.Pow(ee, 1.1)) * System.Math.Pow(aa, 1.3);
            if (this.pipeD < 2.8)
            {
                cc += 0.011 * (0.75 - aa) * (2.8 - this.pipeD);
            }
            resultCd = cc;
            this.result = resultCd;
        }

        public double CalculateBetaWithTnom(double t)
        {
            double testB = CalcThermalExpansion(t, pe.elementAlpha, pe.elementTRef);
            double standB = CalcThermalExpansion(fluid.tnom, pe.elementAlpha, pe.elementTRef);
            double elementD = (pe.elementD / testB) * standB;
            // Element and drain hole share one pair of factors, so dh/d stays fixed and only the
            // d/D ratio moves with temperature.
            double drainHoleD = (pe.drainHoleDiameter / testB) * standB;
            
            double testP = CalcThermalExpansion(t, pe.pipeAlpha, pe.pipeTRef);
            double standP = CalcThermalExpansion(fluid.tnom, pe.pipeAlpha, pe.pipeTRef);
            double pipeD = (pe.pipeD / testP) * standP;	

            return elementD * (1 + 0.55 * Math.Pow(drainHoleD / elementD, 2)) / pipeD;
        }

        public override double Calculate(double reynoldsNumber)
        {
            double aa = this.drainHoleDiameter / this.orificeDiameter;
            aa = this.orificeDiameter * (1 + 0.55 * aa * aa) / this.pipeD;
            this.reynolds = reynoldsNumber;

            pe.betaCorrected = aa;

            if (aa >= 0.1 && aa <= 0.5 && this.reynolds < 4000)
            {
                this.reynolds = 4000;
                pe.reynolds = 4000;
            }
            // Example: a ratio of 0.6 floors Reynolds at 16000·0.36 = 5760; ratios below 0.1 get
            // no floor.
            if (aa > 0.5 && this.reynolds < 16000 * aa * aa)
            {
                this.reynolds = 16000 * aa * aa;
                pe.reynolds = 16000 * aa * aa;
            }
            Calculate();
            return this.result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            this.reynolds = reynoldsNumber;
            double currentBeta = this.beta;
            this.beta = CalculateBetaWithTnom(temperature); // Ev116 : Beta correction
            pe.betaCorrected = this.beta;
            if (this.beta >= 0.1 && this.beta <= 0.5 && this.reynolds < 4000)
            {
                this.reynolds = 4000;
                pe.reynolds = 4000;
            }
            if (this.beta > 0.5 && this.reynolds < 16000 * this.beta * this.beta)
            {
                this.reynolds = 16000 * this.beta * this.beta;
                pe.reynolds = 16000 * this.beta * this.beta;
            }
            // The restored beta is not read by Calculate(), so the corrected ratio remains only in
            // pe.betaCorrected and the floor.
            this.beta = currentBeta;
            Calculate();
            return this.result;
        }

    }
}
