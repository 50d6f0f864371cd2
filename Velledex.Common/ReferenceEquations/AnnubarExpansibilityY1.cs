/*
 * Computes an expansibility factor for an averaging probe from the fractional pressure drop, the
 * isentropic exponent and how much of the pipe the probe blocks; liquids always give 1. Each
 * overload sets the drop and the probe width and then runs the parameterless Calculate. The
 * two-argument overload first scales the width for thermal expansion of the element.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class AnnubarExpansibilityY1 : ReferenceEquation
    {
        private double dpOverP;
        private double probeWidth;
        private string phase;
        private double[] elementAlpha;
        private double elementTRef;

        public AnnubarExpansibilityY1(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            this.phase = fluid.phase;
            elementAlpha = pe.elementAlpha;
            elementTRef = pe.elementTRef;
        }

        public override void Calculate()
        {
            if (phase == "LIQUID")
            {
                result = 1.0;
                return;
            }

            // This is 4·width/(π·D); a width of 1 in a pipe diameter of 4 gives 4/(π·4) ≈ 0.318.
            result = (4.0 * probeWidth) / (Math.PI * pe.pipeD);
            result = 1.0 - (0.011332 * Math.Pow((1.0 - result), 2) - 0.00342) * dpOverP * (1.0 / fluid.kappa) * (Math.Pow(12.0, 3) / 62.31572);
        }

        public override double Calculate(double dpOverPressure)
        {
            this.dpOverP = dpOverPressure;
            probeWidth = pe.probeWidth;
            Calculate();
            return result;
        }

        public override double Calculate(double dpOverPressure, double temperature)
        {
            // The width grows linearly with the difference from the element's reference
            // temperature, using the coefficient CalcAlpha returns for this temperature.
            probeWidth = pe.probeWidth * (1.0 + CalcAlpha(temperature, elementAlpha) * (temperature - elementTRef));
            this.dpOverP = dpOverPressure;
            Calculate();
            return result;
        }
    }
}
