/*
 * Calculate evaluates the coefficient into result from pe.beta, pe.pipeD and the stored Reynolds
 * number. Calculate(re) first stores a new Reynolds number and then returns result, and the
 * two-argument overload ignores the temperature.
 */
using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Reader-Harris/Gallagher discharge coefficient for flange-tapped orifices in the form of
    /// AGA Report No. 3 (1992), D in inches and ReD the pipe Reynolds number:
    /// Cd = Ci(CT) + Upstrm + Dnstrm + 0.000511 (10^6 b / ReD)^0.7 + (0.0210 + 0.0049 A) b4 (10^6 / ReD)^0.35.
    /// </summary>
    public class RHGFlangeTapAGA3 : ReferenceEquation
    {
        private double reynolds;

        public RHGFlangeTapAGA3(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            // Lets the parameterless Calculate run before any Reynolds number is passed in.
            reynolds = pe.reynolds;
        }

        public override void Calculate()
        {
            double b = pe.beta;
            double d = pe.pipeD;
            double b4 = Math.Pow(b, 4);
            double l = 1.0 / d;
            // Nonzero only for pipes under 2.8 in: D = 2 gives 0.8, which adds 0.0024(1 - b) to
            // Ci.
            double m1 = Math.Max(2.8 - d, 0.0);
            // With L = 1/D, b = 0.5 and D = 4 give L = 0.25 and m2 = 1.0.
            double m2 = 2 * l / (1 - b);
            // A, which damps the tap terms and scales the last term.
            double a = Math.Pow(19000 * b / reynolds, 0.8);
            double ciCornerTap = 0.5961 + 0.0291 * b * b - 0.2290 * Math.Pow(b, 8) + 0.003 * (1 - b) * m1;
            double upstream = (0.0433 + 0.0712 * Math.Exp(-8.5 * l) - 0.1145 * Math.Exp(-6.0 * l)) * (1 - 0.23 * a) * b4 / (1 - b4);
            double downstream = -0.0116 * (m2 - 0.52 * Math.Pow(m2, 1.3)) * Math.Pow(b, 1.1) * (1 - 0.14 * a);
            result = ciCornerTap + upstream + downstream
                     + 0.000511 * Math.Pow(1e6 * b / reynolds, 0.7)
                     + (0.0210 + 0.0049 * a) * b4 * Math.Pow(1e6 / reynolds, 0.35);
        }

        public override double Calculate(double reynoldsNumber)
        {
            reynolds = reynoldsNumber;
            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            return Calculate(reynoldsNumber);
        }

        public override string ToString()
        {
            return "RHGFlangeTapAGA3";
        }
    }
}
