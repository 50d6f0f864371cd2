/*
 * Computes a temperature-corrected value for a compact orifice from a fixed table, selecting the
 * row by line size and nominal beta size. The only entry point that takes input is
 * Calculate(temperature). It converts a Rankine temperature to Fahrenheit by subtracting 459.67
 * and then runs the parameterless Calculate. The result is g squared after thermal scaling,
 * divided by √(1 − (g/v)^4), times a fixed constant.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class CompactOrifice405PEdSq5 : ReferenceEquation
    {
        /// <summary>
        /// Each row holds the v and g values that Calculate reads; the rows form three blocks of
        /// ten, one block for each nominal beta size.
        /// </summary>
        private double[,] coeffs = new[,]
        {
            {0.622,0.249},
            {1.049,0.420},
            {1.610,0.644},
            {2.067,0.827},
            {3.068,1.227},
            {4.026,1.610},
            {6.065,2.426},
            {7.981,3.192},
            {10.020,4.008},
            {12.000,4.800},
            {0.622,0.311},
            {1.049,0.525},
            {1.610,0.805},
            {2.067,1.034},
            {3.068,1.534},
            {4.026,2.013},
            {6.065,3.033},
            {7.981,3.991},
            {10.020,5.010},
            {12.000,6.000},
            {0.622,0.404},
            {1.049,0.682},
            {1.610,1.047},
            {2.067,1.344},
            {3.068,1.994},
            {4.026,2.617},
            {6.065,3.942},
            {7.981,5.188},
            {10.020,6.513},
            {12.000,7.800}
        };

        private double tF;
        private double peTRef;
        private int orificeLineSize;
        private double[] peAlpha;
        private int nominalBetaSize;

        public CompactOrifice405PEdSq5(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            peTRef = pe.elementTRef;
            orificeLineSize = pe.orificeLineSize;
            nominalBetaSize = pe.betaSize;
            peAlpha = pe.elementAlpha;
        }

        public override void Calculate()
        {
            double v, g, temp, numerator;
            // Line size 1 to 10 selects a row within a block, and beta size 2 or 3 shifts it by 10
            // or 20; line size 4 with beta size 2 gives index 14, which reads the fourteenth row.
            // Any other beta size uses the first block.
            int index = orificeLineSize;
            switch (nominalBetaSize)
            {
                case 2: index += 10; break;
                case 3: index += 20; break;
                default: break;
            }
            v = coeffs[index - 1, 0];
            g = coeffs[index - 1, 1];

            // Thermal-expansion factor of the element at tF relative to its reference temperature;
            // it scales g before the squaring.
            temp = 1.0 + CalcAlpha(tF, peAlpha) * (tF - peTRef);
            numerator = Math.Pow(g * temp, 2.0);

            // For the first row, g/v = 0.249/0.622 ≈ 0.4, so this is 1 − 0.0256, and its square
            // root is about 0.987.
            result = 1.0 - Math.Pow(g / v, 4.0);
            result = Math.Pow(result, 0.5);

            result = numerator / result;

            result *= 0.525020782715938;
        }

        public override double Calculate(double temperature)
        {
            tF = temperature - 459.67;
            Calculate();
            return result;
        }
    }
}
