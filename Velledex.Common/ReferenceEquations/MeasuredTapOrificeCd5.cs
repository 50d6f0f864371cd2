/*
 * Computes an orifice discharge coefficient from a Reynolds number and a beta ratio, which the
 * constructor takes once as pe.elementD over pe.pipeD. The overloads set the number, raising
 * anything under 5,000 to 5,000 and writing that floor to pe.reynolds, then run Calculate().
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class MeasuredTapOrificeCd5 : ReferenceEquation
    {
        private double bettaRatio;
        private double reynolds;

        public MeasuredTapOrificeCd5(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            double pipeDelemental, elementDelemental;
            
            pipeDelemental = pe.pipeD;
            elementDelemental = pe.elementD;

            bettaRatio = elementDelemental / pipeDelemental;
            reynolds = pe.reynolds;
        }

        public override void Calculate()
        {
            // The last term scales with (1,000,000 / Re) to the 0.75 power, so at the 5,000 floor
            // it is about 53 times its value at Re = 1,000,000.
            result = 0.5959 + (0.461 * Math.Pow(bettaRatio, 2.1)) + (0.48 * Math.Pow(bettaRatio, 8.0)) + (0.039 * (Math.Pow(bettaRatio, 4.0) / (1.0 - Math.Pow(bettaRatio, 4.0)))) + (0.0029 * Math.Pow(bettaRatio, 2.5) * Math.Pow((1000000.0 / reynolds), 0.75));
        }

        public override double Calculate(double reynoldsNumber)
        {
            if (reynoldsNumber < 5000.0)
            {
                reynolds = 5000.0;
                pe.reynolds = 5000.0;
            }
            else
            {
                reynolds = reynoldsNumber;
            }
            
            Calculate();

            return result;
        }

        /// <summary>
        /// Temperature is not used; this overload matches the single-argument one.
        /// </summary>
        public override double Calculate(double reynoldsNumber, double temperature)
        {
            if (reynoldsNumber < 5000.0)
            {
                reynolds = 5000.0;
                pe.reynolds = 5000.0;
            }
            else
            {
                reynolds = reynoldsNumber;
            }

            Calculate();

            return result;
        }
    }
}
