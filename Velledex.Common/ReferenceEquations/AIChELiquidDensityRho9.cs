using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    #region Class AIChELiquidDensityRho9

    /// <summary>
    /// Liquid density at conditions; this method uses the modified Rackett equation.
    /// <para>Reference: AICHE - DIPPR Project 801 - Full Version - Design Institute for Physical Property Data
    /// /AIChE - October, 2004</para>
    /// </summary>
    public class AICheLiquidDensityRho9: ReferenceEquation
    {
        private double A;
        private double B;
        private double C;
        private double D;
        private double E;
        private double Tk;
        private double molWeight;

        #region Constructors

        public AICheLiquidDensityRho9(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe)
        {
            A = fluid.liqDensityCoeffs.A;
            B = fluid.liqDensityCoeffs.B;
            C = fluid.liqDensityCoeffs.C;
            D = fluid.liqDensityCoeffs.D;
            E = fluid.liqDensityCoeffs.E;
            molWeight = fluid.mweight;
        }
        #endregion

        #region Public Methods

        // For now we don't have the variable P in Celsius, therefore the calculation with the
        // Watson equation is done as if the pressure were 1 (which ends in eq. 15 shown below).
        public override void Calculate()
        {
            // The modified Rackett form gives A/B^(1+(1-T/C)^D) in kmol/m3. Multiplying by
            // molWeight gives kg/m3, and dividing by 16.018466 gives lbm/ft3. At T ≥ C the power
            // of a negative base yields NaN.
            result = A * molWeight / Math.Pow(B, 1 + Math.Pow(1 - Tk / C, D)) / (16.018466);
        }

        public override double Calculate(double t)
        {
            Tk = Units.Convert(Units.DegreesFahrenheit,
                   Units.DegreesKelvin, t);
            // eq. 15
            Calculate();
            return result;
        }

        public override double Calculate(double p, double t)
        {
            // Pressure is ignored, so density depends on temperature only.
            Tk = Units.Convert(Units.DegreesFahrenheit,
                   Units.DegreesKelvin, t);
            Calculate();
            return result;
        }

        # endregion
    }
    #endregion
}
