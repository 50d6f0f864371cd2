/*
 * Computes a corner-tap coefficient for an orifice with a drain hole. Beta is replaced by the
 * effective ratio d·(1 + 0.55·(dh/d)²)/D. Calculate() rebuilds that ratio from the
 * construction-time diameters each time, so the beta field affects only the Reynolds floor in the
 * temperature overload. Both overloads apply the 4000 and 16000·ratio² floors, writing any floor
 * to pe.reynolds. Each also writes the ratio it used to pe.betaCorrected.
 */
using System;

namespace Velledex.Common.ReferenceEquations
{
    public class OrificeWithDrainHole_CornerTapCd43 : ReferenceEquation // HD CORNER TAP INITIAL CD=0.6 WITH DRAIN HOLE KUTTLER MOD APPLIED - CD 43
    {
        private double pipeD;
        private double drainHoleDiameter;
        private double reynolds;
        private double orificeDiameter;
        private double beta;

        public OrificeWithDrainHole_CornerTapCd43( FluidParams fluid,PrimaryElementParams pe)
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
            double bb, dd, resultCd;
            double aa = this.drainHoleDiameter / this.orificeDiameter;
            // Example: d 2, dh 0.2 and D 4 give 2·(1 + 0.55·0.01)/4 = 0.50275.
            aa = this.orificeDiameter * (1 + 0.55 * aa * aa) / this.pipeD;
            dd = System.Math.Pow((19000 * aa / this.reynolds), 0.8);
            bb = 0.5961 + 0.0261 * aa * aa - 0.216 * System.Math.Pow(aa, 8) + 0.000521 * System.Math.Pow(1000000 * aa / this.reynolds, 0.7)
                + (0.0188 + 0.0063 * dd) * System.Math.Pow(aa, 3.5) * System.Math.Pow((1000000 / this.reynolds), 0.3);
            // The small-pipe term uses the effective ratio in place of beta.
            if (this.pipeD < 2.8)
            {
                bb += 0.011 * (0.75 - aa) * (2.8 - this.pipeD);
            }
            resultCd = bb;
            this.result = resultCd;
        }

        public double CalculateBetaWithTnom(double t)
        {
            double testB = CalcThermalExpansion(t, pe.elementAlpha, pe.elementTRef);
            double standB = CalcThermalExpansion(fluid.tnom, pe.elementAlpha, pe.elementTRef);
            double elementD = (pe.elementD / testB) * standB;
            // The drain hole uses the element's factors, so dh/d is unchanged by the correction;
            // only d/D shifts with temperature.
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
            // With the 0.50275 ratio above, Reynolds is floored at 16000·0.25276 ≈ 4044.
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
            // Calculate() recomputes its own ratio, so the temperature-corrected value survives
            // only in pe.betaCorrected and the chosen floor.
            this.beta = currentBeta;
            Calculate();
            return this.result;
        }

    }
}
