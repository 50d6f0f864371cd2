/*
 * Computes a flow coefficient for a probe-type element as a quadratic in the relative difference
 * between the pipe diameter, expanded to tnom, and a reference dimension for the line size. It
 * also stores a corrected beta in pe, derived from the probe width. Both overloads taking a
 * Reynolds number raise it to at least 10, write the raised value back to pe and then run the
 * parameterless Calculate.
 */
using System;

namespace Velledex.Common.ReferenceEquations
{
    /**
* Implementation of Compact Series 405A Annubar Cd: 3.7
*/

    public class CompactAnnubar405ACd37 : ReferenceEquation
    {
        private double pipeD;
        private double reynolds;
        private double[] pipeAlpha;
        private double[] waferAlpha;
        private int orificeLineSize;
        private double referencePipeT;
        private double nominalTemperate;
        private double probeWidth;
        /// <summary>
        /// One row per line size 1–7, holding the constant, linear and quadratic coefficients.
        /// </summary>
        private double[,] coeffs = new double[,] { { 0.4328, 0.062, -0.0215 }, { 0.4988, 0.3823, 0.0491 }, { 0.5391, 0.4519, 0.0979 }, { 0.5752, 0.3955, 3.9978 }, { 0.61, 0.6965, 0.1755 }, { 0.647, 0.3883, 0.0448 }, { 0.638, 0.6375, 0.1701 } };
        /// <summary>
        /// Reference dimension per line size, in the same order as coeffs.
        /// </summary>
        private double[] dimensions = new double[] { 1.939, 2.9, 3.826, 5.761, 7.625, 9.562, 11.374 };
        private double constantReferenceTemperature = 68;

        public CompactAnnubar405ACd37(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            pipeD = pe.pipeD;
            orificeLineSize = pe.orificeLineSize;
            reynolds = pe.reynolds;
            pipeAlpha = pe.pipeAlpha;
            waferAlpha = pe.elementAlpha;
            referencePipeT = pe.pipeTRef;
            nominalTemperate = fluid.tnom;
            probeWidth = pe.probeWidth;
        }


        public override void Calculate()
        {
            double z, w, v, h, c, b, k;
            // orificeLineSize must be 1–7; any other value falls outside the tables.
            z = coeffs[orificeLineSize - 1, 0];
            w = coeffs[orificeLineSize - 1, 1];
            v = coeffs[orificeLineSize - 1, 2];
            h = dimensions[orificeLineSize - 1];
            // The pipe diameter is expanded from referencePipeT to tnom, and the dimension and
            // probe width from 68.
            c = pipeD * (1.0 + CalcAlpha(nominalTemperate, pipeAlpha) * (nominalTemperate - referencePipeT));
            h = h * (1.0 + CalcAlpha(nominalTemperate, waferAlpha) * (nominalTemperate - constantReferenceTemperature));
            // Recomputed from pe.probeWidth on each call, so the expansion is not applied twice.
            this.probeWidth = pe.probeWidth * (1.0 + CalcAlpha(nominalTemperate, waferAlpha) * (nominalTemperate - constantReferenceTemperature));
            double x, u;
            // Line size 1 with c equal to h gives u = 0 and coefficient 0.4328; the stored
            // reynolds does not enter the result.
            u = (c - h) / h;
            x = z + w * u + v * u * u;
            double beta;
            // Beta from probe width and dimension: 4·width / (π·h).
            beta = (4 * probeWidth) / (Math.PI * h);
            pe.betaCorrected = beta;
            this.result = x;
        }

        public override double Calculate(double reynoldsNumber)
        {
            this.reynolds = reynoldsNumber;
            if (reynoldsNumber < 10)
            {
                //if Re is less than 10, use 10 instead of Re.
                reynolds = 10;
                pe.reynolds = reynolds;
            }

            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            this.reynolds = reynoldsNumber;
            // Takes the expansion at the given temperature out of the element's pipe diameter
            // before Calculate expands it again to tnom.
            pipeD = pe.pipeD / (1.0 + CalcAlpha(temperature, pipeAlpha) * (temperature - referencePipeT));
            if (reynoldsNumber < 10)
            {
                //if Re is less than 10, use 10 instead of Re.
                reynolds = 10;
                pe.reynolds = reynolds;
            }
            Calculate();
            return result;
        }
    }
}
