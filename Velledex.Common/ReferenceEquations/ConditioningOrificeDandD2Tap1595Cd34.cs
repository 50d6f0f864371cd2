/*
 * Computes a conditioning-orifice discharge coefficient from the orifice and pipe diameters and a
 * Reynolds number, multiplied by the FC calibration factor. Both Reynolds overloads set the
 * reynolds field, raise it to 5000 when beta lies between 0.1 and 0.4, and then call the
 * parameterless Calculate. The temperature overload uses a temperature-corrected beta only for
 * that check and restores the stored value before evaluating.
 */
using System;

namespace Velledex.Common.ReferenceEquations
{
    public class ConditioningOrificeDandD2Tap1595Cd34 : ReferenceEquation
    {
        readonly double pipeD;
        double reynolds;
        readonly double orificeDiameter;
        readonly double calibrationFactor;
        double beta;

        public ConditioningOrificeDandD2Tap1595Cd34(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            orificeDiameter = pe.elementD;
            pipeD = pe.pipeD;
            reynolds = pe.reynolds;
            calibrationFactor = pe.FC;
            beta = pe.beta;
        }

        public override void Calculate()
        {
            double roughnessPipe;
            // A local ratio from the readonly diameters. Unlike the corner-tap variant, it is not
            // written to pe.betaCorrected.
            double beta = orificeDiameter / pipeD;
            double rE;
            double C;

            rE = 19000 * beta / reynolds;
            C = Math.Pow(rE, 0.8);
            // A grows as beta approaches 1: beta 0.5 gives 1.88, and beta 1 divides by zero.
            double A = 0.94 / (1 - beta);

            roughnessPipe = 0.5961 +
                            0.0261 * beta * beta -
                            0.216 * Math.Pow(beta, 8) +
                            0.000521 * Math.Pow(1e6 * beta / reynolds, 0.7) +
                            (0.0188 + 0.0063 * C) * Math.Pow(beta, 3.5) * Math.Pow(1e6 / reynolds, 0.3) +
                            (0.043 + 0.080 * Math.Pow(Math.E, -10) - 0.123 * Math.Pow(Math.E, -7)) * (1 - 0.11 * C) *
                            (Math.Pow(beta, 4) / (1 - Math.Pow(beta, 4))) -
                            0.031 * (A - 0.8 * Math.Pow(A, 1.1)) * Math.Pow(beta, 1.3);

            // The small-pipe term applies only to pipes under 2.8. It is positive below beta 0.75.
            if (pipeD < 2.8)
            {
                roughnessPipe += 0.011 * (0.75 - beta) * (2.8 - pipeD);

            }
            result = roughnessPipe * calibrationFactor;
        }

        /// <summary>
        /// Each diameter is divided by its expansion factor at t and multiplied by its factor at
        /// fluid.tnom, and the ratio of the rescaled diameters is returned.
        /// </summary>
        public double CalculateBetaWithTnom(double t)
        {
            double r1 = CalcThermalExpansion(t, pe.elementAlpha, pe.elementTRef);
            double nominalElementExpFactor = CalcThermalExpansion(fluid.tnom, pe.elementAlpha, pe.elementTRef);
            double diameterNominalTemp = pe.elementD / r1 * nominalElementExpFactor;
            double r2 = CalcThermalExpansion(t, pe.pipeAlpha, pe.pipeTRef);
            double nominalPipeExpFactor = CalcThermalExpansion(fluid.tnom, pe.pipeAlpha, pe.pipeTRef);
            double pipeDiameterNominalTemp = pe.pipeD / r2 * nominalPipeExpFactor;

            return diameterNominalTemp / pipeDiameterNominalTemp;
        }

        public override double Calculate(double reynoldsNumber)
        {
            // Only beta between 0.1 and 0.4 gets a floor. An input of 3000 then becomes 5000, both
            // here and in pe.reynolds. For other betas the input is used as given.
            reynolds = reynoldsNumber;
            //Pipe Diam Reynolds Number limit
            if (beta >= 0.1 && beta <= 0.4 && reynolds < 5000)
            {
                reynolds = 5000;
                pe.reynolds = 5000;
            }
            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            reynolds = reynoldsNumber;

            // Saved and restored so the temperature-corrected ratio only decides whether the floor
            // applies.
            double tmpBeta = beta;

            beta = CalculateBetaWithTnom(temperature);

            //Pipe Diam Reynolds Number limit
            if (beta >= 0.1 && beta <= 0.4 && reynolds < 5000)
            {
                reynolds = 5000;
                pe.reynolds = 5000;
            }
            beta = tmpBeta;

            Calculate();
            return result;
        }
    }
}
