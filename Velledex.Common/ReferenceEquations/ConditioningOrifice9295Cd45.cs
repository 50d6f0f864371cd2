/*
 * Computes a discharge coefficient for an orifice element from beta, Reynolds number and tube
 * diameter, scaled by the calibration factor pe.FC. The overloads taking a Reynolds number first
 * raise it to a minimum that depends on beta and tube diameter, and record that minimum in pe. The
 * two-argument overload bases the minimum and pe.betaCorrected on a beta corrected to tnom. The
 * coefficient itself always uses the uncorrected bore-to-tube ratio.
 */
using System;

namespace Velledex.Common.ReferenceEquations
{
    /**
* Implementation of 9295 Conditioning Orifice Cd: 4.5
*/
    public class ConditioningOrifice9295Cd45 : ReferenceEquation
    {
        private double meterTubeD;
        private double equvialentOrificeBore;
        private double calculatedBeta;
        private double reynoldsNumber;
        private double calibrationFactor;

        public ConditioningOrifice9295Cd45(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            meterTubeD = pe.pipeD;
            equvialentOrificeBore = pe.elementD;
            calibrationFactor = pe.FC;
            reynoldsNumber = pe.reynolds;
        }

        /// <summary>
        /// Uses the stored reynoldsNumber; a zero value makes the power terms infinite.
        /// </summary>
        public override void Calculate()
        {
            double val, j, G;
            double beta;
            beta = this.equvialentOrificeBore / this.meterTubeD;
            j = Math.Pow((19000.0 * beta) / reynoldsNumber, 0.8);
            // G = 2/(D·(1 − β)); D = 4 and β = 0.5 give 1.
            G = 2 / (this.meterTubeD * (1 - beta));
            val = 0.5961 + 0.0261 * beta * beta - 0.216 * (Math.Pow(beta, 8)) + 0.000521 * Math.Pow(((1000000.0 * beta) / reynoldsNumber), 0.7) + (0.0188 + 0.0063 * j) * Math.Pow(beta, 3.5) * (Math.Pow(1000000.0 / reynoldsNumber, 0.3))
                    + (0.043 + 0.08 * Math.Pow(Math.E, (-10.0 / (this.meterTubeD))) - 0.123 * Math.Pow(Math.E, (-7.0 / (this.meterTubeD)))) * (1 - 0.11 * j) * (Math.Pow(beta, 4) / (1 - Math.Pow(beta, 4)))
                    - 0.031 * (G - 0.8 * Math.Pow(G, 1.1)) * Math.Pow(beta, 1.3);
            // Extra term for tubes under 2.8: β = 0.5 and D = 2 add 0.011 × 0.25 × 0.8 = 0.0022.
            if (meterTubeD < 2.8)
            {
                val += (0.011) * (0.75 - beta) * (2.8 - this.meterTubeD);
            }
            this.result = val * calibrationFactor;
        }

        /// <summary>
        /// Removes the expansion factors at t from the pipe and element diameters, applies those at
        /// tnom, and returns the ratio; with t equal to tnom the result is elementD / pipeD.
        /// </summary>
        public double CalculateBetaWithTnom(double t)
        {
            double factorFor70DegreesFPipe, factorForOperatingTempFPipe, dPipeAdjustedForTnom;
            factorFor70DegreesFPipe = 1.0 * CalcThermalExpansion(t, pe.pipeAlpha, pe.pipeTRef);
            factorForOperatingTempFPipe = 1.0 * CalcThermalExpansion(fluid.tnom, pe.pipeAlpha, pe.pipeTRef);
            dPipeAdjustedForTnom = pe.pipeD / factorFor70DegreesFPipe * factorForOperatingTempFPipe;

            double factorPipeOriginal, factorPipeView1, dElementAdjusted;
            factorPipeOriginal = 1.0 * CalcThermalExpansion(t, pe.elementAlpha, pe.elementTRef);
            factorPipeView1 = 1.0 * CalcThermalExpansion(fluid.tnom, pe.elementAlpha, pe.elementTRef);
            dElementAdjusted = pe.elementD / factorPipeOriginal * factorPipeView1;
            return dElementAdjusted / dPipeAdjustedForTnom;

        }

        public override double Calculate(double reynoldsNumber)
        {
            double beta;
            beta = this.equvialentOrificeBore / this.meterTubeD;
            this.reynoldsNumber = reynoldsNumber;
            pe.betaCorrected = beta;
            double minimumReyno;

            // The minimum is the larger of 5000 and 4318·β²·D; β = 0.5 and D = 10 give 10795.
            minimumReyno = Math.Max(5 * Math.Pow(10, 3), (4318 * beta * beta * this.meterTubeD));
            if (this.reynoldsNumber < minimumReyno)
            {
                this.reynoldsNumber = minimumReyno;
                pe.reynolds = minimumReyno;
            }

            Calculate();

            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            this.reynoldsNumber = reynoldsNumber;
            double previousBeta;
            previousBeta = calculatedBeta;
            // The corrected beta is used only for pe.betaCorrected and the minimum below.
            calculatedBeta = CalculateBetaWithTnom(temperature);
            pe.betaCorrected = calculatedBeta;

            double minimumReyno;

            minimumReyno = Math.Max(5 * Math.Pow(10, 3), (4318 * this.calculatedBeta * this.calculatedBeta * this.meterTubeD));

            if (reynoldsNumber < minimumReyno)
            {
                this.reynoldsNumber = minimumReyno;
                pe.reynolds = minimumReyno;
            }

            // Restores the field to its value before this call; Calculate takes beta from
            // equvialentOrificeBore / meterTubeD instead.
            this.calculatedBeta = previousBeta;

            Calculate();
            return result;
        }

    }
}
