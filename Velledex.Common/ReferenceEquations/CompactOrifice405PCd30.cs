/*
 * Computes a discharge coefficient as the product of two fitted factors: a beta polynomial with a
 * Reynolds-dependent part, and a quadratic in the pipe diameter corrected to 68 degrees. The
 * Reynolds overloads raise the number to a floor of 500 times pe.beta, store it and run
 * Calculate(). Calculate() reads the bore and pipe diameters from a table selected by line size
 * and beta-size code. It writes the resulting beta back to pe.betaCorrected and leaves the
 * coefficient in result.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class CompactOrifice405PCd30 : ReferenceEquation
    {
        private double pipeD;
        private double reynolds;
        private double[] pipeAlpha;
        private int orificeLineSize;
        private int nominalBetaSize;
        private double referenceT;
        private double beta;
        /// <summary>
        /// One row per line size 1 to 3; columns 0 to 4 feed the first quartic in beta and columns
        /// 5 to 9 the quartic that is divided by the square root of Reynolds over beta.
        /// </summary>
        double[,] coeffs1 = new double[,] {
            { 2.854437,   -3.378356,   1.205753,     -0.07817863,  0.5884229,    52.11968,   -77.01062,   56.26178,    -17.54468,  3.146987 },
            { 0.07300363, -0.346828,   0.2588337,    -0.03890471,  0.5953420,    6.377415,   12.171110,   -6.079081,   0.6620094,  1.4080310 },
            { -0.34598310,0.0403530,   0.2830634,    -0.1111218,   0.6051001,    89.795590,  -124.09090,  66.42804,    -13.712969, 2.337983 }
        };
        /// <summary>
        /// Three blocks of three rows for beta codes 1, 2 and 3, each row holding the quadratic,
        /// linear and constant coefficients in the corrected pipe diameter.
        /// </summary>
        double[,] coeffs2 = new double[,] {
            { 0.0338, -0.1592, 1.1067 },
            { 0.0338, -0.1748, 1.1650 },
            { 0.0329, -0.1924, 1.2408 },
            { 3.2505020, -4.2565900, 2.3821770 },
            { 1.692999, -3.5598210, 2.8863900 },
            { 0, -0.1618320, 1.2680560 },
            { 0.0912, -0.5584, 1.2889 },
            { 0.1825, -0.7991, 1.6713 },
            { 0.1602, -0.8745, 2.0215 }
        };
        /// <summary>
        /// Same row layout as coeffs2; column 0 is the pipe bore D and column 1 the orifice bore
        /// d0.
        /// </summary>
        double[,] dimensions = new double[,] {
            { 0.622, .249 },
            { 1.049,  .42 },
            { 1.610,  .644 },
            { 0.622,  .311 },
            { 1.049,  .525 },
            { 1.610,  .805 },
            { 0.622,  .404 },
            { 1.049,  .682 },
            { 1.610,  1.047 },
        };
        double constantReferenceTemperature = 68.0;

        public CompactOrifice405PCd30(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            nominalBetaSize = pe.betaSize;
            pipeD = pe.actualPipeD;
            orificeLineSize = pe.orificeLineSize;
            reynolds = pe.reynolds;
            pipeAlpha = pe.pipeAlpha;
            referenceT = pe.pipeTRef;
            beta = pe.beta;
        }

        public override void Calculate()
        {
            int mapIndex = orificeLineSize;
            double coA, coB, coC, coD, coE, coF, coH, coI, coJ, coK, coL, coM, betaCorrected, D1CorrectedRT, B422, a1lp, Cdl;

            //Alter the index number to get the appropriate coeffs
            switch (nominalBetaSize)
            {
                case 2:    //NBS == 0.67
                    mapIndex += 3;
                    break;
                case 3:    //NBS==0.5
                    mapIndex += 6;
                    break;
                case 1:    //NBS==0.75
                default:
                    break;
            }

            coA = coeffs2[mapIndex - 1, 0];
            coB = coeffs2[mapIndex - 1, 1];
            coC = coeffs2[mapIndex - 1, 2];

            coD = coeffs1[orificeLineSize - 1, 0];
            coE = coeffs1[orificeLineSize - 1, 1];
            coF = coeffs1[orificeLineSize - 1, 2];
            coH = coeffs1[orificeLineSize - 1, 3];
            coI = coeffs1[orificeLineSize - 1, 4];
            coJ = coeffs1[orificeLineSize - 1, 5];
            coK = coeffs1[orificeLineSize - 1, 6];
            coL = coeffs1[orificeLineSize - 1, 7];
            coM = coeffs1[orificeLineSize - 1, 8];
            double coN = coeffs1[orificeLineSize - 1, 9];

            double d0 = dimensions[mapIndex - 1, 1];
            double D = dimensions[mapIndex - 1, 0];
            // Beta comes from the tabulated bores, not from pe.beta; e.g. line size 2 with code 3
            // gives mapIndex 8 and 0.682 / 1.049, about 0.650.
            betaCorrected = d0 / D;
            pe.betaCorrected = betaCorrected;

            // Scales the actual pipe diameter by linear expansion from referenceT to the fixed 68
            // degrees.
            D1CorrectedRT = (1.0 + CalcAlpha(constantReferenceTemperature, pipeAlpha) * (constantReferenceTemperature - referenceT)) * pipeD;

            B422 =  (coD * Math.Pow(betaCorrected, 4.0)) + 
                    (coE * Math.Pow(betaCorrected, 3.0)) + 
                    (coF * Math.Pow(betaCorrected, 2.0)) + 
                    (coH * betaCorrected) + 
                    coI +
                        (
                            (
                                (coJ * Math.Pow(betaCorrected, 4.0)) + 
                                (coK * Math.Pow(betaCorrected, 3.0)) + 
                                (coL * Math.Pow(betaCorrected, 2.0)) + 
                                (coM * betaCorrected) + 
                                (coN)
                            ) / Math.Sqrt(reynolds / betaCorrected)
                        );

            a1lp = (coA * D1CorrectedRT * D1CorrectedRT) + (coB * D1CorrectedRT) + coC;
            
            Cdl = B422 * a1lp;

            result = Cdl;
        }

        public override double Calculate(double reynoldsNumber)
        {
            // Values below 500 times beta are raised to that floor and also written to
            // pe.reynolds, so beta 0.5 floors at 250; higher values are used as given and
            // pe.reynolds is left untouched.
            reynolds = reynoldsNumber;
            
            // Limit the flow to the servicerange
            if (reynoldsNumber < 500.0 * beta)
            {
                reynolds = 500.0 * beta;
                pe.reynolds = reynolds;
            }
            
            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            // The temperature argument plays no part; this overload does the same as the
            // single-argument one.
            reynolds = reynoldsNumber;

            // Limit the flow to the servicerange
            if (reynoldsNumber < 500.0 * beta)
            {
                reynolds = 500.0 * beta;
                pe.reynolds = reynolds;
            }

            Calculate();
            return result;
        }
    }
}
