/*
 * Computes a flange-tap orifice discharge coefficient from beta, pipeD and a Reynolds number, with
 * no calibration factor. The Reynolds overloads raise the number to at least max(5000, 4318 *
 * beta² * pipeD) and store any raised value in pe.reynolds. They then run the parameterless
 * Calculate on the fields. The temperature overload uses a temperature-adjusted beta and pipeD
 * only for the floor and restores both before evaluating.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class FlangeTapOrificeMeterCd7_8 : ReferenceEquation
    {
        double beta;
        double reynolds;
        double pipeD;

        public FlangeTapOrificeMeterCd7_8(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            this.beta = pe.beta;
            this.reynolds = pe.reynolds;
            this.pipeD = pe.pipeD;
        }

        /// <summary>
        /// Uses the beta field as taken from pe.beta, not a ratio recomputed from the diameters,
        /// and does not multiply the result by pe.FC.
        /// </summary>
        public override void Calculate()
        {
            double A = Math.Pow(19000 * beta / reynolds, 0.8);
            // With beta 1 or pipeD 0, this divides by zero.
            double B = 2 / (pipeD * (1 - beta));

            {
                result = 0.5961
                         + 0.0261 * Math.Pow(beta, 2)
                         - 0.216 * Math.Pow(beta, 8)
                         + 0.000521 * Math.Pow(beta * 1e6 / reynolds, 0.7)
                         + (0.0188 + 0.00630 * A) * Math.Pow(beta, 3.5) * Math.Pow(1e6 / reynolds, 0.3)
                         + (0.043 + 0.080 * Math.Pow(Math.E, -10 / pipeD) - 0.123 * Math.Pow(Math.E, -7 / pipeD)) * (1 - 0.11 * A) * (Math.Pow(beta, 4) / (1 - Math.Pow(beta, 4)))
                         - 0.031 * (B - 0.8 * Math.Pow(B, 1.1)) * Math.Pow(beta, 1.3);
            }


            // The bound is inclusive, but at pipeD exactly 2.8 the term added is 0 because (2.8 -
            // pipeD) is 0.
            if (pipeD <= 2.8)
            {
                result += 0.011 * (0.75 - beta) * (2.8 - pipeD);
            }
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

        public override double Calculate(double reynoldsNumber)
        {
            reynolds = reynoldsNumber;
            // For example, beta 0.5 and pipeD 2 give 4318 * 0.25 * 2 = 2159, so the floor is 5000
            // and an input of 4000 becomes 5000.
            double rdmin = Math.Max(5000, 4318 * beta * beta * pipeD);
            if (reynolds < rdmin)
            {
                pe.reynolds = reynolds = rdmin;
            }
            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
	        double tmpBeta = beta;
	        beta = CalculateBetaWithTnom(temperature);

	        double tmpPipeD = pipeD;
	        double temperatureAdjustedPipeD =
		        (pe.pipeD / CalcThermalExpansion(temperature, pe.pipeAlpha, pe.pipeTRef)) *
		        CalcThermalExpansion(fluid.tnom, pe.pipeAlpha, pe.pipeTRef);

	        pipeD = temperatureAdjustedPipeD;
			
            reynolds = reynoldsNumber;
	        double rdmin = Math.Max(5000, 4318 * beta * beta * pipeD);
            if (reynoldsNumber < rdmin)
            {
                pe.reynolds = reynolds = rdmin;
            }

			// Restored before Calculate, so the floor used the adjusted geometry while the
			// coefficient uses the stored beta and pipeD.
			beta = tmpBeta;
			pipeD = tmpPipeD;

            Calculate();
            return result;
        }
    }
}
