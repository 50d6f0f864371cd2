/*
 * Computes a conditioning-orifice discharge coefficient from the bore-to-pipe diameter ratio and a
 * Reynolds number, then multiplies it by the FC calibration factor. The Calculate overloads that
 * take a Reynolds number first raise it to a floor that depends on beta. Any raised value is also
 * written to pe.reynolds. They then run the parameterless Calculate, which reads the reynolds
 * field. The temperature overload swaps in a temperature-corrected beta only for the floor check
 * and restores the stored beta before evaluating.
 */
using System;

namespace Velledex.Common.ReferenceEquations
{
    public class ConditioningOrificeCornerTap1595Cd32 : ReferenceEquation
    {
        double pipeD;
        double elementD;
        double reynolds;
        double beta;
        /// <summary>
        /// Copied from pe.FC and applied as the very last step of Calculate.
        /// </summary>
        readonly double calibrationFactor;

        public ConditioningOrificeCornerTap1595Cd32(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            this.beta = pe.beta;
            this.pipeD = pe.pipeD;
            this.elementD = pe.elementD;
            reynolds = pe.reynolds;
            this.calibrationFactor = pe.FC;
        }

        public override void Calculate()
        {
            double roughnessPipe;

            // Recomputed from the diameters on every call and shadows the beta field, so the field
            // only steers the Reynolds floor. The ratio is also published to pe.betaCorrected.
            double beta = elementD / pipeD;
            pe.betaCorrected = beta;

            double rE = 19000 * beta / reynolds;
            double C = Math.Pow(rE, 0.8);
            roughnessPipe = 0.5961
                            + 0.0261 * beta * beta
                            - 0.216 * Math.Pow(beta, 8)
                            + 0.000521 * Math.Pow(1e6 * beta / reynolds, 0.7)
                            + (0.0188 + 0.0063 * C) * Math.Pow(beta, 3.5) * Math.Pow(1e6 / reynolds, 0.3);

            // Small-pipe term: pipeD 2 and beta 0.5 add 0.011 * 0.25 * 0.8 = 0.0022. Above beta
            // 0.75 the term turns negative.
            if (pipeD < 2.8)
            {
                roughnessPipe += 0.011 * (0.75 - beta) * (2.8 - pipeD);

            }

            result = roughnessPipe * calibrationFactor;
        }

        /// <summary>
        /// Rescales each diameter from temperature t to fluid.tnom. Each is divided by its
        /// expansion factor at t and multiplied by its factor at tnom, using its own alpha and
        /// reference temperature, and the ratio of the two is returned.
        /// </summary>
        public double CalculateBetaWithTnom(double t)
        {
            double r1 = CalcThermalExpansion(t, pe.elementAlpha, pe.elementTRef);
            double nominalElementExpFactor = CalcThermalExpansion(fluid.tnom, pe.elementAlpha, pe.elementTRef);
            double r2 = CalcThermalExpansion(t, pe.pipeAlpha, pe.pipeTRef);
            double nominalPipeExpFactor = CalcThermalExpansion(fluid.tnom, pe.pipeAlpha, pe.pipeTRef);
            double diameterNominalTemp = (pe.elementD / r1) * nominalElementExpFactor;
            double pipeDiameterNominalTemp = (pe.pipeD / r2) * nominalPipeExpFactor;
            double result = diameterNominalTemp / pipeDiameterNominalTemp;

            return result;
        }

        public override double Calculate(double reynoldsNumber)
        {
            // Floor: for beta 0.1 to 0.56 the Reynolds number is raised to 5000, and above 0.56 to
            // 16000 * beta². For example, beta 0.6 gives 5760. Below beta 0.1 the input passes
            // through unchanged.
            reynolds = reynoldsNumber;
            //Pipe Diam Reynolds Number limit
            if (beta >= 0.1 && beta <= 0.56 && reynoldsNumber < 5000)
            {
                reynolds = 5000;
                pe.reynolds = 5000;
            }
            if (beta > 0.56 && reynoldsNumber < (16000 * beta * beta))
            {
                reynolds = 16000 * beta * beta;
                pe.reynolds = reynolds;
            }

            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            reynolds = reynoldsNumber;

            // Saved so that the corrected ratio lasts only for the floor check.
            double tmpBeta = beta;

            beta = CalculateBetaWithTnom(temperature);

            //Pipe Diam Reynolds Number limit
            if (beta >= 0.1 && beta <= 0.56 && reynoldsNumber < 5000)
            {
                reynolds = 5000;
                pe.reynolds = 5000;
            }
            if (beta > 0.56 && reynoldsNumber < (16000 * beta * beta))
            {
                reynolds = 16000 * beta * beta;
                pe.reynolds = reynolds;
            }
            beta = tmpBeta;

            Calculate();
            return result;
        }

    }
}
