using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    public class SteamWater97Region4 : SteamWater97Base
    {
        private Double[] n;

        public SteamWater97Region4()
            : base()
        {
            n = new Double[] { 
                0            ,
                1167.0521452767           ,
                -724213.16703206           ,
                -17.073846940092           ,
                12020.82470247          ,
                -3232555.0322333           ,
                14.91510861353           ,
                -4823.2657361591           ,
                405113.40542057           ,
                -0.23855557567849           ,
                650.17534844798
            };
        }

        /// <summary>
        /// Gets the saturation temperature at a pressure, F
        /// </summary>
        /// <param name="pressure">the pressure of the steam, psia</param>
        /// <returns>Temperature in degree F</returns>
        public Double CalcTemperature(Double pressure)
        {
            //Convert pressure to MPa
            Double pSat = PsiToMPa(pressure);
            
            // beta is p^(1/4) with p in MPa, since the reducing pressure is 1 MPa.
            Double beta = CalcBeta(pSat);

            Double E = beta * beta + n[3] * beta + n[6];
            Double F = n[1] * beta * beta + n[4] * beta + n[7];
            Double G = n[2] * beta * beta + n[5] * beta + n[8];

            // D comes from the root of the quadratic in the reduced temperature with this sign
            // choice. F*F - 4*E*G must be non-negative, or the result is NaN.
            Double D = (2 * G) / (-F - Math.Pow((F * F - 4 * E * G), 0.5));

            // Here n[9] and n[10] undo the shifted temperature variable from CalcTeta, and tSat is
            // in K.
            Double tSat = (n[10] + D - Math.Pow(Math.Pow((n[10] + D), 2) - 4 * (n[9] + n[10] * D), 0.5)) / 2;


            //Convert to temperature in Fahrenheit
            return KtoF(tSat);
        }

        private Double CalcBeta(Double pSat)
        {

            //since the initial pressure is MPa, No need to convert

            Double pStar = 1;

            return Math.Pow(pSat / pStar, 0.25);



        }

        /// <summary>
        /// Calculate the saturation pressure of steam/water phase change at the given saturation temperature
        /// </summary>
        /// <param name="temperature">the saturation temperature, F</param>
        /// <returns>the saturation pressure, psia</returns>
        public Double CalcPressure(Double temperature)
        {
            //Convert temperature to Kelvin
            Double tSat = FtoK(temperature);

            // Shifted temperature theta = T + n9/(T - n10), with T in K.
            Double teta = CalcTeta(tSat);

            Double A = teta * teta + n[1] * teta + n[2];
            Double B = n[3] * teta * teta + n[4] * teta + n[5];
            Double C = n[6] * teta * teta + n[7] * teta + n[8];

            // p = (2C/(-B + sqrt(B^2 - 4AC)))^4 in MPa. The discriminant must be non-negative, or
            // the result is NaN.
            Double pInt = Math.Pow(2 * C / (-B + Math.Pow(B * B - 4 * A * C, 0.5)), 4);

            //Convert back to pressure
            return MPaToPsi(pInt);
        }

        private Double CalcTeta(Double tSat)
        {

            Double tStar = 1;

            return (tSat / tStar) + (n[9] / (tSat / tStar - n[10]));

        }
    }
}
