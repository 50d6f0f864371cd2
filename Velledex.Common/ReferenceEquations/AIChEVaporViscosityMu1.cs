using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    #region Class AIChEVaporViscosityMu1

    /// <summary>
    /// Vapor (gas) dynamic viscosity (µ) at low pressure; this method uses a temperature-dependent equation.
    /// <para>Reference: AICHE - DIPPR Project 801 - Full Version -Design Institute for Physical Property Data
    /// /AIChE - October, 2004</para> 
    /// </summary>
    public class AIChEVaporViscosityMu1 : ViscosityBase
    {
        private double Tk;

        #region Constructors

        public AIChEVaporViscosityMu1(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
        }

        #endregion

        #region Public Methods

        public override void Calculate()
        {
            // The DIPPR form A T^B / (1 + C/T + D/T^2), with T in kelvin. The factor 1000
            // rescales Pa·s to cP.
            result = a * Math.Pow(Tk, b) / (1 + c / Tk + d / (Tk * Tk)) * 1000;
        }

        public override double Calculate(double t)
        {
            tf = t;
            Tk = Units.Convert(Units.DegreesFahrenheit,
                   Units.DegreesKelvin, t);
            Calculate();
            return result;
        }
        #endregion
    }
    #endregion
}
