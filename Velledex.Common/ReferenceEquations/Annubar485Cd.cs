/*
 * Computes an Annubar discharge coefficient from the element coefficients C1, C2 and C3 and a beta
 * derived from probe width and pipe diameter. The two-argument overload first scales the nominal
 * probe width by thermal expansion at the given temperature. The one-argument overload reuses the
 * probe width stored by the last such call. Each evaluation also publishes beta through
 * pe.betaCorrected.
 */
using Velledex.Common.Calc;
using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Discharge coefficient (Cd) of 485 Annubar.
    /// </summary>
    public class Annubar485Cd : ReferenceEquation
    {
        #region Fields

        private double beta;
        private double pipeD;
        private double probeWidth;
        private double coeffC1;
        private double coeffC2;
        private double coeffC3;
        private double[] elementAlpha;
        private double elementTRef;


        #endregion

        #region Constructors

        public Annubar485Cd(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            pipeD = pe.pipeD;
            coeffC1 = pe.C1;
            coeffC2 = pe.C2;
            coeffC3 = pe.C3;
            elementAlpha = pe.elementAlpha;
            elementTRef = pe.elementTRef;
        }

        #endregion

        #region Public Methods

        public override void Calculate()
        {
            // 4w/(πD) is the probe's projected area w·D over the pipe area πD²/4; for example, w =
            // 0.5 and D = 4 give 0.159.
            beta = (4 * probeWidth / (Math.PI * pipeD));
            pe.betaCorrected  = beta;
            double localCoeffC3;
            // At or below 0.25 a positive C3 is dropped, so beta 0.159 keeps only the first
            // factor. A zero or negative C3 is always kept.
            if (beta <= 0.25 && coeffC3 > 0)
            {
                localCoeffC3 = 0;
            }
            else
            {
                localCoeffC3 = coeffC3;
            }
            result = (1 - coeffC2 * beta) / Math.Sqrt(1 - coeffC1 * Math.Pow(1 - coeffC2 * beta, 2)) * (1 + localCoeffC3 * Math.Pow(beta - 0.25, 2));
        }

        public override double Calculate(double reynoldsNumber)
        {
            if (reynoldsNumber < 10)
            {
                pe.reynolds = 10;
            }

            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            if (reynoldsNumber < 10)
            {
                pe.reynolds = 10;
            }
            probeWidth = pe.probeWidth * (1 + CalcAlpha(temperature, elementAlpha) * (temperature - elementTRef));
            Calculate();
            return result;
        }
        #endregion
    }
}
