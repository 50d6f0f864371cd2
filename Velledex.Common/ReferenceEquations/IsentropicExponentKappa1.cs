/*
 * Computes an isentropic exponent from the fluid's heat-capacity coefficients. It forms x = (A +
 * B(C/t / sinh(C/t))² + D(E/t / cosh(E/t))²) / 4186.8 and returns x / (x - 1.98586).
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class IsentropicExponentKappa1 : ReferenceEquation
    {
        double t;
        FluidCoefficients coeffs;

        public IsentropicExponentKappa1(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            // The parameterless Calculate uses fluid.tmin until Calculate(temperature) replaces
            // it.
            this.t = fluid.tmin;
            coeffs = fluid.ihcCoeffs;
        }

        public override void Calculate()
        {
            double icp = 0;
            icp = coeffs.A;
            icp += coeffs.B * (Math.Pow(coeffs.C / t / Math.Sinh(coeffs.C / t), 2));
            icp += coeffs.D * Math.Pow(coeffs.E / t / Math.Cosh(coeffs.E / t), 2);
            
            icp /= 4186.8;
            // Exceeds 1 whenever x is above 1.98586, and divides by zero when x equals it.
            result = icp / (icp - 1.98586);
        }

        public override double Calculate(double temperature)
        {
            t = temperature;
            Calculate();
            return result;
        }
    }
}
