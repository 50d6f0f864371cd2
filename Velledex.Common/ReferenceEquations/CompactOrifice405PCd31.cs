/*
 * Computes a discharge coefficient as a base equation in beta and Reynolds number multiplied by a
 * quadratic correction in the pipe diameter corrected to 68 degrees. The Reynolds overloads clamp
 * the number to the range 2,000 to 100,000,000, writing any clamped value to pe.reynolds, and then
 * run Calculate(). Calculate() picks one row from two parallel 30-row tables by line size and
 * beta-size code. It derives beta from that row's bores, stores it in pe.betaCorrected and leaves
 * the product in result.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class CompactOrifice405PCd31 : ReferenceEquation
    {
        private double pipeD;
        private double reynolds;
        private int orificeLineSize;
        private int nominalBetaSize;
        
        private double[] pipeAlpha;
        private double referenceT;

        /// <summary>
        /// Three blocks of ten rows for beta codes 1, 2 and 3, each block ordered by line size 1 to
        /// 10; the columns are the quadratic, linear and constant terms of the diameter correction,
        /// read in that order into coD, coA and coB.
        /// </summary>
        double[,] coeffs = new double[,] { 
            { 0.0338, -0.1592, 1.1067},        // 405-CC-031-1-1
            { 0.0338, -0.1748, 1.165 },        // 405-CC-031-1-2
            { 0.0329, -0.1924, 1.2408},        // 405-CC-031-1-3
            { 0.0135, -0.101 , 1.1608},        // 405-CC-031-1-4
            { 0.0132, -0.1133, 1.2317},        // 405-CC-031-1-5
            { 0.01301, -0.12455, 1.2979},      // 405-CC-031-1-6
            { -0.00873,0.09505,  0.74733},     // 405-CC-031-1-7
            { 0.00998, -0.16856, 1.70859},     // 405-CC-031-1-8
            { -0.00628,0.11868,  0.44124},     // 405-CC-031-1-9
            { -0.001003, 0.016866, 0.939963},  // 405-CC-031-1-10
            { 3.2505020, -4.2565900, 2.3821770 }, // 405-CC-031-2-1
            { 1.692999, -3.5598210, 2.8863900 },  // 405-CC-031-2-2
            { 0, -0.1618320, 1.2680560 },         // 405-CC-031-2-3
            { 0, -0.0735500, 1.1520280 },         // 405-CC-031-2-4
            { 0, -0.0464700, 1.1425700 },         // 405-CC-031-2-5
            { 0, -0.0521880, 1.2101070 },         // 405-CC-031-2-6
            { 0, -0.0279970, 1.1698040 },         // 405-CC-031-2-7
            { 0, -0.025580,  1.2041560 },         // 405-CC-031-2-8
            { 0, -0.022283,  1.2232810 },         // 405-CC-031-2-9
            { 0, -0.014609,  1.1753060 },         // 405-CC-031-2-10
            { 0.0912, -0.5584, 1.2889 },          // 405-CC-031-3-1
            { 0.1825, -0.7991, 1.6713 },          // 405-CC-031-3-2
            { 0.1602, -0.8745, 2.0215 },          // 405-CC-031-3-3
            { 0.1282, -0.8177, 2.1588 },          // 405-CC-031-3-4
            { 0.1066, -0.8520, 2.6239 },          // 405-CC-031-3-5
            { 0.09457, -0.87351, 2.99452 },       // 405-CC-031-3-6
            { 0.00204, -0.08491, 1.43923 },       // 405-CC-031-3-7
            { 0.06679, -1.11935, 5.67299 },       // 405-CC-031-3-8
            { 0.01531, -0.36388, 3.10576 },       // 405-CC-031-3-9
            { 0.04932, -1.24597, 8.84034 }        // 405-CC-031-3-10
        };
        /// <summary>
        /// Parallel to coeffs row for row; column 0 is the pipe bore D and column 1 the orifice
        /// bore d0.
        /// </summary>
        double[,] dimensions = new double[,] {
            { 0.622, .249 },    // 405-CC-031-1-1
            { 1.049,  .42 },    // 405-CC-031-1-2
            { 1.610,  .644},    // 405-CC-031-1-3
            { 2.067,  .827},    // 405-CC-031-1-4
            { 3.068,  1.227},   // 405-CC-031-1-5
            { 4.026,  1.610},   // 405-CC-031-1-6
            { 6.065,  2.426},   // 405-CC-031-1-7
            { 7.981,  3.192},   // 405-CC-031-1-8
            { 10.020, 4.008},   // 405-CC-031-1-9
            { 12.000, 4.800},   // 405-CC-031-1-10
            { 0.622,  .311 },   // 405-CC-031-2-1
            { 1.049,  .525 },   // 405-CC-031-2-2
            { 1.610,  .805},    // 405-CC-031-2-3
            { 2.067, 1.034},    // 405-CC-031-2-4
            { 3.068, 1.534},    // 405-CC-031-2-5
            { 4.026, 2.013},    // 405-CC-031-2-6
            { 6.065, 3.033},    // 405-CC-031-2-7
            { 7.981, 3.991},    // 405-CC-031-2-8
            { 10.020,5.010},    // 405-CC-031-2-9
            { 12.000,6.000},    // 405-CC-031-2-10
            { 0.622,  .404},    // 405-CC-031-3-1
            { 1.049,  .682},    // 405-CC-031-3-2
            { 1.610, 1.047},    // 405-CC-031-3-3
            { 2.067, 1.344},    // 405-CC-031-3-4
            { 3.068, 1.994},    // 405-CC-031-3-5
            { 4.026, 2.617},    // 405-CC-031-3-6
            { 6.065, 3.942},    // 405-CC-031-3-7
            { 7.981, 5.188},    // 405-CC-031-3-8
            { 10.020,6.513},    // 405-CC-031-3-9
            { 12.000,7.800}     // 405-CC-031-3-10
        };
        double constantReferenceTemperature = 68.0;

        public CompactOrifice405PCd31(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            nominalBetaSize = pe.betaSize;
            pipeD = pe.actualPipeD;
            orificeLineSize = pe.orificeLineSize;
            reynolds = pe.reynolds;
            pipeAlpha = pe.pipeAlpha;
            referenceT = pe.pipeTRef;
        }

        public override void Calculate()
        {
            double coA, coB, coC, d, pipeDrt, Cdl, D, betaCorrected;
            // The row is orificeLineSize - 1 plus 0, 10 or 20, so line size must be 1 to 10; a
            // code of 4 or any other unlisted value falls to the first block.
            int mapIndex = orificeLineSize;
            
            //Alter the index number to get the appropriate coeffs
            switch (nominalBetaSize)
            {
                case 2:    //NBS == .67
                    mapIndex += 10;
                    break;
                case 3:    //NBS== .50
                    mapIndex += 20;
                    break;
                case 1:    //NBS== .75
                default:
                    break;
            }
            
            D = dimensions[mapIndex - 1, 0];
            double d0 = dimensions[mapIndex - 1, 1];
            // Example: line size 4 with code 3 gives mapIndex 24 and bores 1.344 / 2.067, so
            // betaCorrected is about 0.650.
            betaCorrected = d0 / D;
            pe.betaCorrected = betaCorrected;

            // The actual pipe diameter is scaled by linear expansion from referenceT to the fixed
            // 68 degrees, so pipeDrt equals pipeD when referenceT is 68.
            pipeDrt = (1.0 + CalcAlpha(constantReferenceTemperature, pipeAlpha) * (constantReferenceTemperature - referenceT)) * pipeD;

            double coD = coeffs[mapIndex - 1, 0];
            coA = coeffs[mapIndex - 1, 1];
            coB = coeffs[mapIndex - 1, 2];

            // The base coefficient is a constant plus beta terms plus a term falling with Reynolds
            // to the 0.75 power; the lower clamp in the overloads keeps that last term bounded.
            d = 0.5959 +
                (0.0312 * Math.Pow(betaCorrected, 2.1)) -
                (0.184 * Math.Pow(betaCorrected, 8.0)) +
                (91.706 * Math.Pow(betaCorrected, 2.5) / Math.Pow(reynolds, 0.75));

            // Continuing the example with pipeDrt 2.067: 0.1282 times 4.2725, minus 0.8177 times
            // 2.067, plus 2.1588 gives about 1.016.
            coC = (coD * pipeDrt * pipeDrt) + (coA * pipeDrt) + coB;
            Cdl = d * coC;
            
            result = Cdl;
        }

        public override double Calculate(double reynoldsNumber)
        {
            // Values under 2,000 or over 100,000,000 are replaced by the nearer bound, which is
            // also written to pe.reynolds; in-range values leave pe.reynolds untouched.
            reynolds = reynoldsNumber;
            
            // Limit the flow to the servicerange
            if (reynoldsNumber < 2000.0)
            {
                reynolds = 2000.0;
                pe.reynolds = reynolds;
            }

            if (reynoldsNumber > 100000000.0)
            {
                reynolds = 100000000.0;
                pe.reynolds = reynolds;
            }
            
            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            // The temperature argument is not used; this overload matches the single-argument one.
            reynolds = reynoldsNumber;

            // Limit the flow to the servicerange
            if (reynoldsNumber < 2000.0)
            {
                reynolds = 2000.0;
                pe.reynolds = reynolds;
            }

            if (reynoldsNumber > 100000000.0)
            {
                reynolds = 100000000.0;
                pe.reynolds = reynolds;
            }

            Calculate();
            return result;
        }
    }
}
