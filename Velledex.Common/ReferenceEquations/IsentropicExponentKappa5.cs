/*
 * Computes an isentropic exponent from a fourth-order polynomial in t built from the fluid's
 * coefficients A to E. The polynomial is divided by 4186.8 and turned into x / (x - 1.98586). The
 * parameterless Calculate uses fluid.tmin until Calculate(temperature) supplies t.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class IsentropicExponentKappa5 : ReferenceEquation
    {
        double t;
        FluidCoefficients coeffs;

        public IsentropicExponentKappa5(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            this.t = fluid.tmin;
            coeffs = fluid.ihcCoeffs;
        }

        public override void Calculate()
        {
            result = coeffs.A;
            result += coeffs.B * t;
            result += coeffs.C * Math.Pow(t, 2);
            result += coeffs.D * Math.Pow(t, 3);
            result += coeffs.E * Math.Pow(t, 4);

            result /= 4186.8;
            // result is reused here: the scaled polynomial is divided by itself minus 1.98586.
            result /= (result - 1.98586);
        }

        public override double Calculate(double temperature)
        {
            t = temperature;
            Calculate();
            return result;
        }
    }
}
