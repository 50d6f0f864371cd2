/*
 * Computes the linear coefficient −0.8212·beta + 0.7269 from the blockage ratio beta =
 * 4·width/(π·pipeD) and stores beta in pe.betaCorrected. The constructor takes the width from pe.
 * The two-argument Calculate replaces it with a temperature-corrected width, which later
 * one-argument calls keep using.
 */
using System;

namespace Velledex.Common.ReferenceEquations
{
    public class AnnubarDIISeries10Cd35 : ReferenceEquation // CONSTANT UNCORRECTED AMS450V+DIAMOND II SERIES 10 - CD 3.5
    {
        private double beta;
        private double pipeD;
        private double probeWidth;
        private double[] elementAlpha;
        private double elementTRef;

        public AnnubarDIISeries10Cd35(FluidParams fluid, PrimaryElementParams pe )
            : base(fluid, pe)
        {
            this.pipeD = pe.pipeD;
            this.probeWidth = pe.probeWidth;
            this.elementAlpha = pe.elementAlpha;
            this.elementTRef = pe.elementTRef;
        }

        public override void Calculate()
        {
            this.beta = 4 * this.probeWidth / (Math.PI * this.pipeD);
            pe.betaCorrected = beta;
            // Example: beta 0.2 gives −0.16424 + 0.7269 = 0.56266.
            this.result = -0.8212 * this.beta + 0.7269;
        }

        public override double Calculate(double reynoldsNumber)
        {
            // The Reynolds number does not affect the result; below 10 it only sets the shared
            // pe.reynolds to 10.
            if (reynoldsNumber < 10)
            {
                pe.reynolds = 10;
            }
            Calculate();
            return result;
        }


        public override double Calculate(double reynoldsNumber, double temperature)
        {

            // The probe width is scaled by 1 + alpha·(T − elementTRef) before beta is recomputed.
            this.probeWidth = this.pe.probeWidth * (1 + this.CalcAlpha(temperature, elementAlpha) * (temperature - this.elementTRef));
            if (reynoldsNumber < 10)
            {
                pe.reynolds = 10;
            }
            Calculate();
            return this.result;
        }

        public override String ToString()
        {
            return "AnnubarDIISeries10Cd35";
        }
    }
}
