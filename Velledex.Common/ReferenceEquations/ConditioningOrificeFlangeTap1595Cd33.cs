/*
 * Computes a flange-tap conditioning-orifice discharge coefficient, scaled by the FC calibration
 * factor, from the diameters and a limited Reynolds number held in rd. CheckAndLimitRd sets rd
 * from the caller's value, raised to a floor that depends on beta and pipeD. Calculate then reads
 * rd. The temperature overload temporarily replaces beta and pipeD with temperature-adjusted
 * values for the floor check. It restores both before Calculate, so the coefficient itself uses
 * the stored geometry.
 */
using System;

namespace Velledex.Common.ReferenceEquations
{
    public class ConditioningOrificeFlangeTap1595Cd33 : ReferenceEquation
    {
        double beta;
        readonly double calibrationFactor;
        readonly double orificeDiameter;
        double pipeD;
        /// <summary>
        /// The Reynolds number that Calculate actually uses, possibly raised by CheckAndLimitRd.
        /// </summary>
        double rd;

        public ConditioningOrificeFlangeTap1595Cd33(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            this.pipeD = pe.pipeD;
            this.beta = pe.beta;
            rd = pe.reynolds;
            orificeDiameter = pe.elementD;
            this.calibrationFactor = pe.FC;
        }

        public override void Calculate()
        {
            double roughnessPipe;
            // Overwrites the beta field. After the first evaluation the field holds the diameter
            // ratio rather than the constructor's pe.beta, and later floor checks use that ratio.
            beta = orificeDiameter / pipeD;

            double rE = 19000 * beta / rd;
            double C = Math.Pow(rE, 0.8);
            // Depends on pipe size: pipeD 4 with beta 0.5 gives 2 / (4 * 0.5) = 1.
            double A = 2 / (pipeD * (1 - beta));
            roughnessPipe = 0.5961
                            + 0.0261 * beta * beta
                            - 0.216 * Math.Pow(beta, 8)
                            + 0.000521 * Math.Pow(1e6 * beta / rd, 0.7)
                            + (0.0188 + 0.0063 * C) * Math.Pow(beta, 3.5) * Math.Pow(1e6 / rd, 0.3)
                            + (0.043 + 0.080 * Math.Pow(Math.E, -10 / pipeD) - 0.123 * Math.Pow(Math.E, -7 / pipeD)) * (1 - 0.11 * C) * (Math.Pow(beta, 4) / (1 - Math.Pow(beta, 4)))
                            - 0.031 * (A - 0.8 * Math.Pow(A, 1.1)) * Math.Pow(beta, 1.3);

            if (pipeD < 2.8)
            {
                roughnessPipe += 0.011 * (0.75 - beta) * (2.8 - pipeD);

            }

            result = roughnessPipe * calibrationFactor;
        }

        public double CalculateBetaWithTnom(double t)
        {
            double r1 = CalcThermalExpansion(t, pe.elementAlpha, pe.elementTRef);
            double nominalElementExpFactor = CalcThermalExpansion(fluid.tnom, pe.elementAlpha, pe.elementTRef);

            double diameterNominalTemp = pe.elementD / r1 * nominalElementExpFactor;
            double r2 = CalcThermalExpansion(t, pe.pipeAlpha, pe.pipeTRef);
            double nominalPipeExpFactor = CalcThermalExpansion(fluid.tnom, pe.pipeAlpha, pe.pipeTRef);

            double pipeDiameterNominalTemp = pe.pipeD / r2 * nominalPipeExpFactor;
            double result = diameterNominalTemp / pipeDiameterNominalTemp;

            return result;
        }

        public override double Calculate(double reynolds)
        {
            CheckAndLimitRd(reynolds);

            Calculate();
            return result;
        }

        public override double Calculate(double reynolds, double temperature)
        {
            double tmpBeta = beta;
            beta = CalculateBetaWithTnom(temperature);

            double tmpPipeD = pipeD;
            // The pipe diameter rescaled from the given temperature to fluid.tnom, the same
            // rescaling CalculateBetaWithTnom applies.
            double temperatureAdjustedPipeD =
                (pe.pipeD / CalcThermalExpansion(temperature, pe.pipeAlpha, pe.pipeTRef)) *
                CalcThermalExpansion(fluid.tnom, pe.pipeAlpha, pe.pipeTRef);


            pipeD = temperatureAdjustedPipeD;

            CheckAndLimitRd(reynolds);
            // Both values are restored before Calculate, which recomputes beta from
            // orificeDiameter and the stored pipeD.
            beta = tmpBeta;
            pipeD = tmpPipeD;

            Calculate();
            return result;
        }

        private void CheckAndLimitRd(double reynolds)
        {
            // The floor is the larger of 5000 and 4318 * beta² * pipeD. Beta 0.6 with pipeD 10
            // gives 15544.8, while beta 0.5 with pipeD 4 gives 4318, so 5000 wins.
            double rdMin = Math.Max(5000, 4318 * beta * beta * pipeD);

            if (reynolds < rdMin)
            {
                // Only a raised value is written back to pe.reynolds; an input that is accepted
                // leaves pe.reynolds untouched.
                pe.reynolds = rd = rdMin;
            }
            else
            {
                rd = reynolds;
            }
        }
    }
}
