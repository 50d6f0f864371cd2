using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    #region Class AIChELiquidViscosityMu2

    /// <summary>
    /// Liquid dynamic viscosity (Âµ) at conditions; this method uses a temperature-dependent equation.
    /// <para>Reference: AICHE - DIPPR Project 801 - Full Version -Design Institute for Physical Property Data
    /// /AIChE - October, 2004</para> 
    /// </summary>
    public class AIChELiquidViscosityMu2: ReferenceEquation
    {
        private double A;
        private double B;
        private double C;
        private double D;
        private double E;
        private double Tk;
        private double molWeight;

        #region Constructors

        public AIChELiquidViscosityMu2(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            A = fluid.liqViscosityCoeffs.A;
            B = fluid.liqViscosityCoeffs.B;
            C = fluid.liqViscosityCoeffs.C;
            D = fluid.liqViscosityCoeffs.D;
            E = fluid.liqViscosityCoeffs.E;
            molWeight = fluid.mweight;
        }

        #endregion

        #region Public Methods

        public override void Calculate()
        {
            // The DIPPR form exp(A + B/T + C ln T + D T^E), with T in kelvin. The factor 1000
            // rescales the unit the coefficients give, such as Pa·s to cP.
            result = (Math.Exp(A + (B / Tk) + C * Math.Log(Tk) + D * Math.Pow(Tk, E)) * 1000);
        }

        public override double Calculate(double t)
        {
            // Tk is set only here. A direct call to Calculate() uses the last temperature, or 0 K,
            // which makes B/Tk infinite.
            Tk = Units.Convert(Units.DegreesFahrenheit,
                   Units.DegreesKelvin, t);
            // eq. 15
            Calculate();
            return result;
        }
        #endregion
    } 
    #endregion
}
