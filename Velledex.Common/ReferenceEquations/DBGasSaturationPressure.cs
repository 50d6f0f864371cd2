using Velledex.Common.NIST14;
using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Uses the equation presented in DrwattBench. Units are psi, F
    /// </summary>
    public class DBGasSaturationPressure : ReferenceEquation
    {
        /// <summary>
        /// These fields are overwritten on every non-NIST call with the liquid or solid set chosen
        /// for that temperature.
        /// </summary>
        private double a, b, c, d, e, t1;

        public DBGasSaturationPressure(FluidParams fluid) : base(fluid, null) { }

        public DBGasSaturationPressure(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        public override double Calculate(double t)
        {
			// At exact boundary temperature (flammability) equation fails (produces a NaN or imaginary result  
			// and blows up the calculation in the calling program.  By subtracting a small amount from the actual
			// temperature we prevent this and allow the calling routines a chance to wrap up properly. Will also
			// prevent values at temperatures above the critcal temperature of the fluid from erroring but that
			// is handled elsewhere.
			t -= 0.01;
            // The NIST gases return here, so the coefficient fields are loaded and used only for
            // other fluids.
            if (NistGasNameToEAMapper.IsOneOf16Gases(fluid.repositoryId)) {
                return new NIST14_SaturationPressure(fluid, pe).Calculate(t);
            } else if (t > fluid.tTp)
            {	// above the triple point, use the liquid consts
                LoadLiquidCoeffs();
            }
            else
            {	// at or below the triple point, use solid consts
                LoadSolidCoeffs();
            }
            double tK = ConvertFahrenheitToKelvin(t);
            return CalcPvap(tK);
        }

        private void LoadSolidCoeffs()
        {
            LoadCoeffs(fluid.pVapSol);
        }

        private void LoadLiquidCoeffs()
        {
            LoadCoeffs(fluid.pVapLiq);
        }

        private void LoadCoeffs(FluidCoefficients coeff)
        {
            a = coeff.A;
            b = coeff.B;
            c = coeff.C;
            d = coeff.D;
            e = coeff.E;
            t1 = coeff.MinT;
        }

        /// <summary>
        /// Computes exp(a + b/T + c·ln T + d·T^e) with T in kelvin; dividing by 6894.757 Pa per psi
        /// turns 101325 Pa into about 14.696 psi.
        /// </summary>
        private double CalcPvap(double tK)
        {
            // result is in Pa, converted to psi
            return (Math.Exp(a + b / tK + c * Math.Log(tK, Math.E) + d * Math.Pow(tK, e)) / 6894.757);
        }
    }
}
