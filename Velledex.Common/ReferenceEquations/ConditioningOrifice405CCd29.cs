/*
 * Computes a result for a conditioning orifice by multiplying an orifice discharge-coefficient
 * formula by the factor FC and by a quadratic in the thermally scaled pipe diameter. Line size and
 * nominal beta size select one row from each table, and beta is derived from that row's
 * dimensions. Calculate floors the Reynolds number and writes both the floor and the beta into the
 * shared parameter object. The result therefore depends on the Reynolds value most recently set by
 * an overload.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class ConditioningOrifice405CCd29 : ReferenceEquation
    {
        /// <summary>
        /// Rows hold the c30, c31 and c32 quadratic coefficients in three blocks of seven line
        /// sizes, for nominal beta size 1, size 2, and size 3 or 4.
        /// </summary>
        private double[,] coeffs = new[,]
        {
            {0.19662,-0.84764,1.91200},
            {0.02480,-0.17778,1.31197},
            {0.03868,-0.33545,1.72358},
            {-0.00244,0.02153,0.95903},
            {-0.00220,0.03061,0.89610},
            {-0.00122,0.02147,0.90767},
            {-0.00524,0.12387,0.26817},
            {0.00000,-0.048253,1.099738},
            {0.00000,-0.010532,1.032312},
            {0.00000,-0.019173,1.077191},
            {0.00000,-0.008489,1.051485},
            {0.00000,-0.007408,1.059127},
            {0.00000,-0.005494,1.055047},
            {0.00000,-0.004262,1.051150},
            {0.33488,-1.47032,2.60837},
            {-0.05183,0.28982,0.59867},
            {0.00569,-0.07052,1.19170},
            {-0.00865,0.07134,0.88563},
            {-0.04668,0.71469,-1.73075},
            {-0.02450,0.47140,-1.26388},
            {-0.03412,0.80000,-3.68702},
        };

        /// <summary>
        /// Rows run parallel to the coefficient table; the first column is read as D and the second
        /// as d.
        /// </summary>
        private double[,] dimensions = new[,]
        {
            {2.067,0.413},
            {3.068,0.614},
            {4.026,0.805},
            {6.065,1.213},
            {7.981,1.596},
            {10.020,2.004},
            {12.000,2.400},
            {2.067,0.517},
            {3.068,0.767},
            {4.026,1.007},
            {6.065,1.516},
            {7.981,1.995},
            {10.020,2.505},
            {12.000,3.000},
            {2.067,0.620},
            {3.068,0.997},
            {4.026,1.309},
            {6.065,1.971},
            {7.981,2.594},
            {10.020,3.257},
            {12.000,3.900}
        };

        /// <summary>
        /// Fixed temperature to which pipeD is scaled, whatever temperature is passed to an
        /// overload.
        /// </summary>
        private double constantReferenceTemperature = 68.0;

        private double pipeD;
        private double reynolds;
        private int orificeLineSize;
        private int nominalBetaSize;
        private double[] pipeAlpha;
        private double referenceT;
        private double fc;

        public ConditioningOrifice405CCd29(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            nominalBetaSize = pe.betaSize;
            pipeD = pe.actualPipeD;
            orificeLineSize = pe.orificeLineSize;
            reynolds = pe.reynolds;
            pipeAlpha = pe.pipeAlpha;
            referenceT = pe.pipeTRef;
            fc = pe.FC;
        }

        public override void Calculate()
        {
            double c31, c32, c33, D, scaledPipeSize, betaCorrected, Cd, pResult;

            // Line size 1 to 7 selects a row within a block; beta size 2 adds 7 and sizes 3 and 4
            // add 14, so line size 3 with beta size 2 reads the tenth row.
            int index = orificeLineSize;
            switch (nominalBetaSize)
            {
                case 2: index += 7; break;
                case 3:
                case 4: index += 14; break;
                default: break;
            }
            double c30 = coeffs[index - 1, 0];
            c31 = coeffs[index - 1, 1];
            c32 = coeffs[index - 1, 2];
            D = dimensions[index - 1, 0];
            double d = dimensions[index - 1, 1];

            // The pipe diameter is expanded from its reference temperature to the fixed 68 before
            // it enters the quadratic.
            scaledPipeSize = (1.0 + CalcAlpha(constantReferenceTemperature, pipeAlpha) * (constantReferenceTemperature - referenceT)) * pipeD;
            // With the first row, 2·0.413/2.067 ≈ 0.400.
            betaCorrected = 2.0 * d / D;
            pe.betaCorrected = betaCorrected;
            // The floors are 5000 for beta from 0.10 to 0.56 and 16000·beta² above 0.56; the
            // floored value stays in reynolds until an overload sets it again.
            if (betaCorrected >= 0.10 && betaCorrected <= 0.56 && reynolds < 5000.0)
            {
                reynolds = 5000.0;
                pe.reynolds = 5000.0;
            }
            else if (betaCorrected > 0.56 && reynolds < 16000.0 * betaCorrected * betaCorrected)
            {
                reynolds = 16000.0 * betaCorrected * betaCorrected;
                pe.reynolds = reynolds;
            }

            Cd = 0.5961 + 0.0261 * betaCorrected * betaCorrected - 0.216 * Math.Pow(betaCorrected, 8) + 0.000521 * Math.Pow((1.0e6 * betaCorrected) / reynolds, 0.7) + (0.0188 + 0.0063 * Math.Pow((19000.0 * betaCorrected) / reynolds, 0.8)) * Math.Pow(betaCorrected, 3.5) * Math.Pow(1.0e6 / reynolds, 0.3);
            // Only line size 1 gets this extra term; with D 2.067 and beta 0.4 it adds
            // 0.011·0.35·0.733 ≈ 0.0028.
            if (orificeLineSize == 1)
            {
                Cd += 0.011 * (0.75 - betaCorrected) * (2.8 - D);
            }

            // Quadratic in the scaled pipe diameter; rows whose c30 is zero reduce it to a
            // straight line.
            pResult = c30 * scaledPipeSize * scaledPipeSize + c31 * scaledPipeSize + c32;
            result = Cd * fc * pResult;
        }

        public override double Calculate(double reynoldsNumber)
        {
            reynolds = reynoldsNumber;
            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            // The temperature argument is not used, so this overload matches the single-argument
            // one.
            reynolds = reynoldsNumber;
            Calculate();
            return result;
        }
    }
}
