using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// IAPWS Industrial Formulation 1997 for water and steam, in the units of the flow logic:
    /// psia, deg.F, lbm/ft3 and Btu/lbm. Region 1 is the compressed liquid, region 2 the
    /// superheated steam, region 3 the states above 623.15 K between them (SteamWater97Region3),
    /// region 4 the saturation line (SteamWater97Region4) and the region 2-3 boundary
    /// SteamWater97Region2and3Boundary.
    /// </summary>
    public class SteamWater97 : SteamWater97Base
    {
        /// <summary>
        /// Lower temperature limit of region 3, K.
        /// </summary>
        private const Double T623_15 = 623.15;

        private static readonly Int32[] I1 = { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 4, 4, 4, 5, 8, 8, 21, 23, 29, 30, 31, 32 };
        private static readonly Int32[] J1 = { -2, -1, 0, 1, 2, 3, 4, 5, -9, -7, -1, 0, 1, 3, -3, 0, 1, 3, 17, -4, 0, 6, -5, -2, 10, -8, -11, -6, -29, -31, -38, -39, -40, -41 };
        private static readonly Double[] N1 =
        {
            0.14632971213167, -0.84548187169114, -0.37563603672040e1, 0.33855169168385e1, -0.95791963387872,
            0.15772038513228, -0.16616417199501e-1, 0.81214629983568e-3, 0.28319080123804e-3, -0.60706301565874e-3,
            -0.18990068218419e-1, -0.32529748770505e-1, -0.21841717175414e-1, -0.52838357969930e-4, -0.47184321073267e-3,
            -0.30001780793026e-3, 0.47661393906987e-4, -0.44141845330846e-5, -0.72694996297594e-15, -0.31679644845054e-4,
            -0.28270797985312e-5, -0.85205128120103e-9, -0.22425281908000e-5, -0.65171222895601e-6, -0.14341729937924e-12,
            -0.40516996860117e-6, -0.12734301741641e-8, -0.17424871230634e-9, -0.68762131295531e-18, 0.14478307828521e-19,
            0.26335781662795e-22, -0.11947622640071e-22, 0.18228094581404e-23, -0.93537087292458e-25
        };

        private static readonly Int32[] J02 = { 0, 1, -5, -4, -3, -2, -1, 2, 3 };
        private static readonly Double[] N02 =
        {
            -0.96927686500217e1, 0.10086655968018e2, -0.56087911283020e-2, 0.71452738081455e-1, -0.40710498223928,
            0.14240819171444e1, -0.43839511319450e1, -0.28408632460772, 0.21268463753307e-1
        };

        private static readonly Int32[] I2 = { 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 4, 4, 4, 5, 6, 6, 6, 7, 7, 7, 8, 8, 9, 10, 10, 10, 16, 16, 18, 20, 20, 20, 21, 22, 23, 24, 24, 24 };
        private static readonly Int32[] J2 = { 0, 1, 2, 3, 6, 1, 2, 4, 7, 36, 0, 1, 3, 6, 35, 1, 2, 3, 7, 3, 16, 35, 0, 11, 25, 8, 36, 13, 4, 10, 14, 29, 50, 57, 20, 35, 48, 21, 53, 39, 26, 40, 58 };
        private static readonly Double[] N2 =
        {
            -0.17731742473213e-2, -0.17834862292358e-1, -0.45996013696365e-1, -0.57581259083432e-1, -0.50325278727930e-1,
            -0.33032641670203e-4, -0.18948987516315e-3, -0.39392777243355e-2, -0.43797295650573e-1, -0.26674547914087e-4,
            0.20481737692309e-7, 0.43870667284435e-6, -0.32277677238570e-4, -0.15033924542148e-2, -0.40668253562649e-1,
            -0.78847309559367e-9, 0.12790717852285e-7, 0.48225372718507e-6, 0.22922076337661e-5, -0.16714766451061e-10,
            -0.21171472321355e-2, -0.23895741934104e2, -0.59059564324270e-17, -0.12621808899101e-5, -0.38946842435739e-1,
            0.11256211360459e-10, -0.82311340897998e1, 0.19809712802088e-7, 0.10406965210174e-18, -0.10234747095929e-12,
            -0.10018179379511e-8, -0.80882908646985e-10, 0.10693031879409, -0.33662250574171, 0.89185845355421e-24,
            0.30629316876232e-12, -0.42002467698208e-5, -0.59056029685639e-25, 0.37826947613457e-5, -0.12768608934681e-14,
            0.73087610595061e-28, 0.55414715350778e-16, -0.94369707241210e-6
        };

        private readonly SteamWater97Region4 region4 = new SteamWater97Region4();
        private readonly SteamWater97Region2and3Boundary boundary23 = new SteamWater97Region2and3Boundary();

        /// <summary>
        /// Created on first use, because region 3 itself holds a SteamWater97.
        /// </summary>
        private SteamWater97Region3 region3;

        /// <summary>
        /// Saturation temperature, deg.F, at a pressure in psia.
        /// </summary>
        public Double Tsat(Double pressure)
        {
            return region4.CalcTemperature(pressure);
        }

        /// <summary>
        /// Saturation pressure, psia, at a temperature in deg.F.
        /// </summary>
        public Double Psat(Double temperature)
        {
            return region4.CalcPressure(temperature);
        }

        /// <summary>
        /// Temperature, deg.F, of the region 2-3 boundary at a pressure in psia.
        /// </summary>
        public Double TBound2and3(Double pressure)
        {
            return boundary23.CalcTemperature(pressure);
        }

        /// <summary>
        /// Pressure, psia, of the region 2-3 boundary at a temperature in deg.F.
        /// </summary>
        public Double PBound2and3(Double temperature)
        {
            return boundary23.CalcPressure(temperature);
        }

        /// <summary>
        /// Lowest steam temperature, deg.F, at a pressure: the saturation temperature up to the
        /// critical pressure, above it the 623.15 K lower limit of region 3.
        /// </summary>
        public Double TlowerBound(Double pressure)
        {
            return PsiToMPa(pressure) <= PcritMpa ? Tsat(pressure) : KtoF(T623_15);
        }

        /// <summary>
        /// Highest water temperature, deg.F, at a pressure: the saturation temperature up to the
        /// saturation pressure at 623.15 K, above it 623.15 K, the upper limit of region 1.
        /// </summary>
        public Double TupperBound(Double pressure)
        {
            return Math.Min(Tsat(Math.Min(pressure, MPaToPsi(PcritMpa))), KtoF(T623_15));
        }

        /// <summary>
        /// Density of steam by the region 2 equation, lbm/ft3.
        /// </summary>
        public Double CalcDensitySteamRegion2(Double pressure, Double temperature)
        {
            Double p = PsiToMPa(pressure);
            Double T = FtoK(temperature);
            return FromKgM3toLbmFt3(p * 1000 / (R * T * Region2Pi(p, T)));
        }

        /// <summary>
        /// Density of water, lbm/ft3: region 1 up to 623.15 K, region 3 above.
        /// </summary>
        public Double CalcDensityWater(Double pressure, Double temperature)
        {
            Double p = PsiToMPa(pressure);
            Double T = FtoK(temperature);
            if (T > T623_15)
            {
                return Region3.CalcDensity(pressure, temperature);
            }
            return FromKgM3toLbmFt3(p * 1000 / (R * T * Region1Pi(p, T)));
        }

        /// <summary>
        /// Specific enthalpy of steam, Btu/lbm: region 3 above 623.15 K and above the region 2-3
        /// boundary pressure, otherwise region 2.
        /// </summary>
        public Double CalcEnthalpySuperheatedSteam(Double pressure, Double temperature)
        {
            if (IsRegion3(pressure, temperature))
            {
                return Region3.CalcSpecificEnthalpy(pressure, temperature);
            }
            Double p = PsiToMPa(pressure);
            Double T = FtoK(temperature);
            Double tau = 540.0 / T;
            Double gammaTau = 0;
            for (Int32 i = 0; i < J02.Length; i++)
            {
                gammaTau += N02[i] * J02[i] * Math.Pow(tau, J02[i] - 1);
            }
            for (Int32 i = 0; i < N2.Length; i++)
            {
                gammaTau += N2[i] * Math.Pow(p, I2[i]) * J2[i] * Math.Pow(tau - 0.5, J2[i] - 1);
            }
            return FromKjKgToBtuLbm(R * T * tau * gammaTau);
        }

        /// <summary>
        /// Specific enthalpy of water, Btu/lbm: region 1 up to 623.15 K, region 3 above.
        /// </summary>
        public Double CalcEnthalpyWater(Double pressure, Double temperature)
        {
            Double p = PsiToMPa(pressure);
            Double T = FtoK(temperature);
            if (T > T623_15)
            {
                return Region3.CalcSpecificEnthalpy(pressure, temperature);
            }
            Double pi = p / 16.53;
            Double tau = 1386.0 / T;
            Double gammaTau = 0;
            for (Int32 i = 0; i < N1.Length; i++)
            {
                gammaTau += N1[i] * Math.Pow(7.1 - pi, I1[i]) * J1[i] * Math.Pow(tau - 1.222, J1[i] - 1);
            }
            return FromKjKgToBtuLbm(R * T * tau * gammaTau);
        }

        /// <summary>
        /// Density, lbm/ft3, in whichever region the state lies.
        /// </summary>
        public override Double CalcDensity(Double p, Double t)
        {
            if (IsRegion3(p, t))
            {
                return Region3.CalcDensity(p, t);
            }
            return IsWater(p, t) ? CalcDensityWater(p, t) : CalcDensitySteamRegion2(p, t);
        }

        /// <summary>
        /// Specific enthalpy, Btu/lbm, in whichever region the state lies.
        /// </summary>
        public override Double CalcSpecificEnthalpy(Double p, Double t)
        {
            return IsWater(p, t) ? CalcEnthalpyWater(p, t) : CalcEnthalpySuperheatedSteam(p, t);
        }

        private SteamWater97Region3 Region3
        {
            get { return region3 ?? (region3 = new SteamWater97Region3()); }
        }

        private Boolean IsRegion3(Double pressure, Double temperature)
        {
            return FtoK(temperature) > T623_15 && pressure > PBound2and3(temperature);
        }

        private Boolean IsWater(Double pressure, Double temperature)
        {
            return FtoK(temperature) <= T623_15 && pressure >= Psat(temperature);
        }

        /// <summary>
        /// pi times the pressure derivative of the region 1 Gibbs function, pi = p/16.53 MPa.
        /// </summary>
        private static Double Region1Pi(Double p, Double T)
        {
            Double pi = p / 16.53;
            Double tau = 1386.0 / T;
            Double gammaPi = 0;
            for (Int32 i = 0; i < N1.Length; i++)
            {
                gammaPi -= N1[i] * I1[i] * Math.Pow(7.1 - pi, I1[i] - 1) * Math.Pow(tau - 1.222, J1[i]);
            }
            return pi * gammaPi;
        }

        /// <summary>
        /// pi times the pressure derivative of the region 2 Gibbs function, pi = p/1 MPa.
        /// </summary>
        private static Double Region2Pi(Double p, Double T)
        {
            Double tau = 540.0 / T;
            Double gammaPi = 1.0 / p;
            for (Int32 i = 0; i < N2.Length; i++)
            {
                gammaPi += N2[i] * I2[i] * Math.Pow(p, I2[i] - 1) * Math.Pow(tau - 0.5, J2[i]);
            }
            return p * gammaPi;
        }
    }
}
