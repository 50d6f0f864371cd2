/*
 * Computes a gas expansion factor from a pressure-drop ratio and the isentropic exponent. It uses
 * two tabulated values picked by orifice line size and nominal beta size. Both values are scaled
 * by thermal expansion at fluid.tnom before their ratio is formed. A "LIQUID" phase returns
 * exactly 1.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class GasExpansionFactor405CY19 : ReferenceEquation
    {
        private readonly int nominalBetaSize;
        private double deltaP;
        private readonly double isentropicExponent;
        private readonly int orificeLineSize;
        /// <summary>
        /// 21 rows arranged in three blocks of seven. nominalBetaSize picks the block and
        /// orificeLineSize picks the row within it.
        /// </summary>
        private readonly double[,] coeffs = 
            new[,]{
                {2.067, 0.413},
                {3.068, 0.614},
                {4.026, 0.805},
                {6.065, 1.213},
                {7.981, 1.596},
                {10.020, 2.004},
                {12, 2.400},
                {2.067, 0.517},
                {3.068, 0.767},
                {4.026, 1.007},
                {6.065, 1.516},
                {7.981, 1.995},
                {10.020, 2.505},
                {12, 3.000},
                {2.067, 0.62},
                {3.068, 0.997},
                {4.026, 1.309},
                {6.065, 1.971},
                {7.981, 2.594},
                {10.020, 3.257},
                {12, 3.900}
            };

        private readonly double[] peAlpha;
        private readonly double[] pipeAlpha;
        private readonly double nominalT;
        private readonly double referenceT;
        private readonly string phase;


        public GasExpansionFactor405CY19(FluidParams fluid, PrimaryElementParams pe) : base (fluid, pe)
        {
            nominalBetaSize = pe.betaSize;
            isentropicExponent = fluid.kappa;
            orificeLineSize = pe.orificeLineSize;
            peAlpha = pe.elementAlpha;
            pipeAlpha = pe.pipeAlpha;
            nominalT = fluid.tnom;
            referenceT = pe.pipeTRef;
            phase = fluid.phase;
        }

        public override void Calculate()
        {
            if (phase == "LIQUID")
            {
                result = 1; // useful case when using CABS to calculate Flow Rates with measured dp
                return;
            }

            double e1, e2, e3, e4;
            // orificeLineSize is 1-based, since row index - 1 is read. Beta size 2 moves to block
            // two, 3 or 4 move to block three, and any other size stays in block one. For example,
            // beta size 2 with line size 3 gives index 10 and row {4.026, 1.007}. Line sizes
            // outside 1 to 7 read another block's row or throw at the array bounds.
            int index = orificeLineSize;
            switch (nominalBetaSize)
            {
                case 2:
                    index += 7;
                    break;
                case 3:
                case 4:
                    index += 14;
                    break;
                case 1:
                    break;
            }
            e1 = coeffs[index - 1, 0];
            e2 = coeffs[index - 1, 1];
            // The first column is scaled with the pipe's alpha and the second with the element's
            // alpha. Both use nominalT - referenceT, and referenceT comes from pe.pipeTRef.
            e1 = (1 + CalcAlpha(nominalT, pipeAlpha) * (nominalT - referenceT)) * e1;
            e2 = (1 + CalcAlpha(nominalT, peAlpha) * (nominalT - referenceT)) * e2;

            // e3 = 1 - (1 - deltaP)^(1/kappa). A deltaP of 0 gives e3 = 0 and a result of exactly
            // 1.
            e3 = Math.Pow(1 - deltaP, 1 / isentropicExponent);
            e3 = 1 - e3;

            // Before the thermal scaling, the example row gives e4 = 2 * 1.007 / 4.026, about
            // 0.50.
            e4 = 2 * e2 / e1;

            result = 1 - (0.351 + 0.256 * Math.Pow(e4, 4) + 0.930 * Math.Pow(e4, 8)) * e3;
        }

        public override double Calculate(double dPoverPressure)
        {
            deltaP = dPoverPressure;
            Calculate();
            return result;
        }

        public override double Calculate(double dPoverPressure, double temperature)
        {
            deltaP = dPoverPressure;
            Calculate();
            return result;
        }
    }
}
