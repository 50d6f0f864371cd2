/*
 * Finds the temperature at which the saturation pressure equals a given pressure in psi and
 * returns it in °F. It starts from a CalcBvAv estimate, then bisects between tCritical and
 * triplePointT, calling satf each pass for the pressure at tLast.
 */
namespace Velledex.Common
{
    using System;
    using NIST14;

    // ReSharper disable once InconsistentNaming
    public class SaturationTemperatureNist : NistCalculationBase
    {
        private const double eps = 0.00001;

        public double Calculate(double pSatPsi)
        {
            var tMin = tCritical;
            var tMax = triplePointT;

            var pBar = PressurePsiToBar(pSatPsi);

            double bMod, aMod;
            CalcBvAv(out bMod, out aMod);
            // This is only the first guess; from the second pass on, tLast is the bracket
            // midpoint.
            var tLast = bMod / (Math.Log(pBar) - aMod);

            double pSatNew;
            double pDer;
            double rhovSat;

            while (true)
            {
                satf(ref tLast, out pSatNew, out pDer, out rhovSat);

                var dP = pBar - pSatNew;

                if (Math.Abs(dP) < eps)
                {
                    return TemperatureKtoF(tLast);
                }

                if (dP < 0)
                {
                    tMin = tLast;
                }
                else if (dP > 0)
                {
                    tMax = tLast;
                }

                // Stops once the bracket is 1e-4 wide, even if the pressure has not matched within
                // eps.
                if (Calc.Calculator.LessOrEqualD(Math.Abs(tMin - tMax), 1e-4))
                {
                    return TemperatureKtoF(tLast);
                }

                tLast = Calc.Calculator.Mean2(tMin, tMax);
            }
        }
    }
}
