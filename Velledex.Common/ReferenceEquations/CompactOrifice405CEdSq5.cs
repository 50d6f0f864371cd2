/*
 * Computes a temperature-corrected orifice term from a row of tabulated bores. Calculate(double)
 * converts a Rankine temperature to Fahrenheit in tF. Calculate() then picks a row by line size
 * and beta-size code and expands twice its second column thermally. It divides that value squared
 * by the square root of one minus the fourth power of its ratio to the first column.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class CompactOrifice405CEdSq5 : ReferenceEquation
    {
        private double tF;
        private double peTRef;
        private int orificeLineSize;
        private double[] peAlpha;
        private int nominalBetaSize;
        /// <summary>
        /// Three blocks of seven rows, one block per beta-size group, with each block ordered by
        /// line size; column 0 is read as d0 and column 1 as c.
        /// </summary>
        private double[,] coeffs = new double[,] { 
            { 2.067, 0.413 },
            { 3.068, 0.614 },
            { 4.026, .805 },
            { 6.065, 1.213 },
            { 7.981, 1.596 },
            { 10.020, 2.004 },
            { 12.000, 2.400 },
            { 2.067, .517 },
            { 3.068, .767 },
            { 4.026, 1.007 },
            { 6.065, 1.516 },
            { 7.981, 1.995 },
            { 10.020, 2.505 },
            { 12.000, 3.0 },
            { 2.067, .62 },
            { 3.068, .997 },
            { 4.026, 1.309 },
            { 6.065, 1.971 },
            { 7.981, 2.594 },
            { 10.020, 3.257 },
            { 12.000, 3.900 }
            };
        
        public CompactOrifice405CEdSq5(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            peTRef = pe.elementTRef;
            orificeLineSize = pe.orificeLineSize;
            nominalBetaSize = pe.betaSize;
            peAlpha = pe.elementAlpha;
        }

        public override void Calculate()
        {
            double d0, c, epsilon, eNum, eDen, D2F;
            // The row is orificeLineSize - 1 plus a block offset, so line size must be 1 to 7 or
            // the array read throws; e.g. line size 3 with code 2 gives mapIndex 10 and row
            // {4.026, 1.007}.
            int mapIndex = orificeLineSize;
            
            //Alter the index number to get the appropriate coeffs
            switch (nominalBetaSize)
            {
                case 2:    //NBS == 0.67
                    mapIndex += 7;
                    break;
                case 3:
                case 4:
                    mapIndex += 14;    //NBS= 0.50, 0.40
                    break;
                case 1:
                default:
                    break;
            }

            d0 = coeffs[mapIndex - 1, 0];
            c = coeffs[mapIndex - 1, 1];
            
            D2F = 2.0 * c;

            // tF is set only by Calculate(double), so calling Calculate() first expands from a tF
            // of 0.
            epsilon = 1.0 + (CalcAlpha(tF, peAlpha) * (tF - peTRef));
            eNum = Math.Pow(D2F * epsilon, 2.0);
            eDen = 1.0 - Math.Pow((D2F/d0), 4.0);
            eDen = Math.Pow(eDen, 0.5);
            
            result = eNum / eDen * 0.525020782715938;
        }

        public override double Calculate(double temperature)
        {
            tF = temperature - 459.67;
            Calculate();
            return result;
        }
    }
}
