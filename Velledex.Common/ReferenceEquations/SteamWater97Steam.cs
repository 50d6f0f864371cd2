using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// IAPWS-IF97 on the steam side of the saturation line, for the steam equations: a state
    /// under the steam's lower temperature bound at its pressure (SteamWater97.TlowerBound) is
    /// taken at that bound, and a state on the saturation line is the saturated vapour. Units as
    /// SteamWater97: psia, deg.F, lbm/ft3 and Btu/lbm.
    /// </summary>
    public class SteamWater97Steam : SteamWater97
    {
        /// <summary>
        /// Offset above the saturation temperature, deg.F, so that the region tests take the
        /// vapour side of the line (regions 2 and 3 meet the liquid there).
        /// </summary>
        private const Double VapourSide = 1e-6;

        /// <summary>
        /// Temperature, deg.F, at which the steam at pressure and temperature is evaluated.
        /// </summary>
        public Double SteamTemperature(Double pressure, Double temperature)
        {
            Double t = Math.Max(temperature, TlowerBound(pressure));
            return PsiToMPa(pressure) <= PcritMpa ? Math.Max(t, Tsat(pressure) + VapourSide) : t;
        }

        /// <summary>
        /// Density of the steam, lbm/ft3.
        /// </summary>
        public Double CalcSteamDensity(Double pressure, Double temperature)
        {
            return CalcDensity(pressure, SteamTemperature(pressure, temperature));
        }

        /// <summary>
        /// Specific enthalpy of the steam, Btu/lbm.
        /// </summary>
        public Double CalcSteamEnthalpy(Double pressure, Double temperature)
        {
            return CalcSpecificEnthalpy(pressure, SteamTemperature(pressure, temperature));
        }
    }
}
