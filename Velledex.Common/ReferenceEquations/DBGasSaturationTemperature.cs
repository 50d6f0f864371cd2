using System;
using Velledex.Common.NIST14;

namespace Velledex.Common.ReferenceEquations 
{    
    /// <summary>
    /// Calculates the "vapor saturation temperature for the input saturation pressure according to pressure qualification
    /// </summary>
    public class DBGasSaturationTemperature : ReferenceEquation
    {
        //Coefficients
        private double a;
        private double b;
        private double c;
        private double d;
        private double e;
        private double t1; //Reference temperature (minimum temperature of the coefficient set, F).

        /// <summary>        
        /// Constructor 
        /// </summary>        
        public DBGasSaturationTemperature(FluidParams fluid)
            : base(fluid, null) { }
        
        public DBGasSaturationTemperature(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe) { }

        /// <summary>        
        /// Calculate "Vapor Saturation Temperature"
        /// </summary>        
        /// <param name="pTarget"> Saturation pressure </param>
        /// <returns>saturation temperature</returns>
        public override double Calculate(double pTarget)
        {
            if (NistGasNameToEAMapper.IsOneOf16Gases(fluid.repositoryId))
            {
                // The 0.01 offset matches the one added after the kelvin-to-Fahrenheit conversion
                // below, so both paths return comparable values.
                return new NIST14_SaturationTemperature(fluid, pe).Calculate(pTarget) + 0.01;
            }

            // A pressure exactly equal to pTp uses the solid coefficient set.
            if (pTarget > fluid.pTp)
            {
                //Liquid phase.
                LoadLiquidCoeffs();
            }
            else
            {
                LoadSolidCoeffs();
            }

            // The search starts at the coefficient set's minimum temperature; CalcPvap works in
            // kelvin.
            double t2 = ConvertFahrenheitToKelvin(t1);   //initial known temperature
            double t_eqLow = t2;
            double t_eqHigh = 0;
            // Steps upward by 2 F (2 / 1.8 K), at most 1000 times, until vapor pressure reaches
            // the target. If the target is never reached, t_eqHigh stays 0.
            for(int i=0; i<1000; i++)
            {
               if (CalcPvap(t2) >= pTarget)
                {
                    t_eqHigh = t2;
                    break;
                }
               else
                {
                    t_eqLow = t2;
                    t2 = t2 + 1.1111111111111112;
                }
            }

            double p_eqLow = CalcPvap(t_eqLow);
            double p_eqHigh = CalcPvap(t_eqHigh);
            double t_eq = 0;
            // False-position refinement keeps the target pressure between the two bounds and
            // re-interpolates until the relative error is below 1e-7 percent. A zero pTarget makes
            // this test divide by zero.
            for (int i = 1; i < 1000; i++)
            {
                //interpolate now temperature
                t_eq = (t_eqHigh - t_eqLow) * (pTarget - p_eqLow) / (p_eqHigh - p_eqLow) + t_eqLow;
                double p_eq = CalcPvap(t_eq);
                
                if (Math.Abs((p_eq - pTarget) / pTarget) * 100 < 1e-7)
                {
                    break;                    
                }

                if (p_eq >= pTarget)
                {
                    t_eqHigh = t_eq;                    
                }
                else
                {
                    t_eqLow = t_eq;                 
                }

                p_eqLow = CalcPvap(t_eqLow);
                p_eqHigh = CalcPvap(t_eqHigh);
            }

            // If the target is already met at the start temperature, both bounds are equal and the
            // interpolation divides by zero, so it ends here.
            if ((double.IsNaN(t_eq)) || (double.IsInfinity(t_eq)))
            {
                throw new ArithmeticException("The result temperature is unreal. There is possibility of wrong pressure input. P_target=" + pTarget);
            }

            // Kelvin to Fahrenheit, e.g. 300 K gives 540 - 459.67 = 80.33 F, then 80.34 after the
            // offset.
            t_eq = t_eq * 1.8 - 459.67 + 0.01;
            return t_eq;
        }

        /// <summary>        
        /// Load solid phase coeffiecnts
        /// </summary>        
        private void LoadSolidCoeffs()
        {
            LoadCoeffs(fluid.pVapSol);
        }

        /// <summary>        
        /// Load liquid phase coeffiecnts.
        /// </summary>        
        private void LoadLiquidCoeffs()
        {
            LoadCoeffs(fluid.pVapLiq);
        }

        /// <summary>        
        /// Load coeffiecents
        /// </summary>        
        /// <param name="coeff"> Coefficients </param>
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
        /// Calculates vapor pressure
        /// </summary>        
        /// <param name="tK"> Temperature </param>
        /// <returns>Vapor pressure</returns>
        private double CalcPvap(double tK)
        {
            // Natural-log vapor pressure equation in pascals, divided by 6894.757 Pa per psi;
            // 101325 Pa gives about 14.696.
            return (Math.Exp(a + b / tK + c * Math.Log(tK, Math.E) + d * Math.Pow(tK, e))) / 6894.757;
        }
    }
}
