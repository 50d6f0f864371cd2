using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    public class SteamWater97Region2and3Boundary : SteamWater97Base
    {
        private Double[] n;

        public SteamWater97Region2and3Boundary()
            : base()
        {
            n = new Double[] {   
                   0     ,      
                   348.05185628969     ,       
                   -1.1671859879975     ,      
                   0.0010192970039326     ,  
                   572.54459862746     ,
                   13.91883977887
            };
        }

        /// <summary>
        /// Calculation the temperature on boundary between region 2 and region3
        /// </summary>
        /// <param name="pressurePsi">The pressure in Psi</param>
        /// <returns>temperature in F</returns>
        public Double CalcTemperature(Double pressurePsi)
        {
            //Convert pressure to MPa
            var pMPa = PsiToMPa(pressurePsi);

            // Inverse of the boundary quadratic. Pressures below n[5] MPa give the square root of
            // a negative number, which is NaN.
            var tK = n[4] + Math.Pow((pMPa - n[5]) / n[3], 0.5);

            //Convert temperature to Fahrenheit
            return KtoF(tK);
        }

        public Double CalcPressure(Double temperature)
        {
            //Convert temperature to Kelvin
            var tK = FtoK(temperature);

            // Boundary pressure in MPa as a quadratic in T (K); 623.15 K gives about 16.53 MPa.
            var piInt = n[1] + n[2] * tK + n[3] * tK * tK;

            //Convert pressure back to psi
            return MPaToPsi(piInt);
        }


    }
}
