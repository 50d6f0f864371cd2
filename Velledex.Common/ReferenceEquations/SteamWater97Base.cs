/*
 * Holds the critical-point constants and gas constant that the steam/water region classes share,
 * plus static converters between psia, °F, lbm/ft³ and Btu/lbm and the MPa or kPa, K, kg/m³ and
 * kJ/kg that the region equations use. Subclasses convert inputs on entry and convert results back
 * before returning. Tolerance comparisons delegate to Calculator. CalcDensity and
 * CalcSpecificEnthalpy throw here, so callers need a subclass that overrides them.
 */
using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Base class to handle conversion between pressure and density for steam
    /// </summary>
    public class SteamWater97Base
    {
        public const Double PcritMpa = 22.064;

        /// <summary>
        /// Divided by an absolute temperature to give the dimensionless tau of the region
        /// equations.
        /// </summary>
        public const Double TcritK = 647.096;
        //Gas constant
        public const Double R = 0.461526;
        /// <summary>
        /// Dividing a density in kg/m³ by this gives the reduced density delta.
        /// </summary>
        public const Double Rho_critKgM3 = 322;

        #region pressure unit conversion
        public static Double PsiToMPa(Double pressurePsi)
        {
            // One psi is 0.006894757 MPa, so 100 psi gives about 0.6895 MPa.
            return pressurePsi * .006894757;
        }

        public static Double PsiToKPa(Double pressurePsi)
        {
            return pressurePsi * 6.894757;
        }

        public static Double MPaToPsi(Double pressureMPa)
        {
            return pressureMPa / .006894757;
        }

        public static Double KPaToPsi(Double pressurePsi)
        {
            return pressurePsi / 6.894757;
        }
        #endregion

        public static Double FtoK(Double temperatureF)
        {
            // Adds 459.67 to reach Rankine and divides by 1.8: 32 F gives 491.67 / 1.8 = 273.15 K.
            return (temperatureF + 459.67) / 1.8;
        }

        public static Double KtoF(Double temperatureK)
        {
            return temperatureK * 1.8 - 459.67;
        }

        public static Double FromKgM3toLbmFt3(Double density)
        {
            // One lbm/ft³ is 16.01846 kg/m³, so 322 kg/m³ gives about 20.10 lbm/ft³.
            return density / 16.01846;
        }

        public static Double FromLbmFt3toKgM3(Double density)
        {
            return density * 16.01846;
        }

        public static Double FromKjKgToBtuLbm(Double h)
        {
            return h / 2.326;
        }

        public static Double FromBtuLbmToKjKg(Double h)
        {
            return h * 2.326;
        }

        /// <summary>
        /// The tolerance used by these comparisons is set in Calculator.
        /// </summary>
        protected static Boolean EqualsD(Double a, Double b)
        {
            return Calculator.EqualsD(a, b);
        }

        protected static Boolean LessOrEqualD(Double a, Double b)
        {
            return Calculator.LessOrEqualD(a, b);
        }

        protected static Boolean MoreOrEqualD(Double a, Double b)
        {
            return Calculator.MoreOrEqualD(a, b);
        }

        public virtual Double CalcDensity(Double p, Double t)
        {
            // Throws unless a subclass overrides it.
            throw new NotImplementedException();
        }

        public virtual Double CalcSpecificEnthalpy(Double p, Double t)
        {
            throw new NotImplementedException();
        }
    }
}
