using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Equations which describe region3 of the steam/water phase diagram.
    /// This is the sub-critical region above the saturation curve upto the region2-region3 boundary curve
    /// </summary>
    public class SteamWater97Region3 : SteamWater97Base
    {
        /// <summary>
        /// n[0] is kept out of every sum and enters only as n[0]/delta and its derivative.
        /// </summary>
        private Double[] n;
        /// <summary>
        /// Exponent of delta for each term, paired by index with n and J.
        /// </summary>
        private Double[] I;
        private Double[] J;

        /// <summary>
        /// Lower temperature limit of region3, K
        /// </summary>
        private const Double t623_15 = 623.15;


        /// <summary>
        /// The helper works in psia, °F and lbm/ft³, so the private wrappers below convert to and
        /// from MPa, K and kg/m³.
        /// </summary>
        private SteamWater97 steamHelper = new SteamWater97();

        public SteamWater97Region3()
            : base()
        {
            Init();
        }

        /// <summary>
        /// Calculate the specific enthalpy of steam at a certain point
        /// </summary>
        /// <param name="pressure">pressure of the steam, psia</param>
        /// <param name="temperature">temperature of the steam, F</param>
        /// <returns>enthalpy at the point, Btu/lbm</returns>
        public override double CalcSpecificEnthalpy(double pressure, double temperature)
        {
            //Convert temperature to Kelvin
            Double T = FtoK(temperature);

            // At 700 K, tau = 647.096 / 700 ≈ 0.9244.
            Double tau = TcritK / T; //TcritK is for water

            // CalcDensity returns lbm/ft³, so it is converted to kg/m³ before reducing: 500 kg/m³
            // gives delta ≈ 1.553.
            Double delta = FromLbmFt3toKgM3(CalcDensity(pressure, temperature)) / Rho_critKgM3;

            Double fi = 0; //Dimensionless fi

            // Sums the tau derivative, n·delta^I·J·tau^(J-1). n[0] does not depend on tau, so it
            // adds nothing here.
            for (Int32 i = 1; i < 40; i++)
            {
                fi += n[i] * Math.Pow(delta, I[i]) * J[i] * Math.Pow(tau, J[i] - 1);
            }

            // The delta derivative starts from the n[0]/delta contribution and adds each term's
            // derivative in delta.
            Double fiDelta = n[0] / delta;
            for (Int32 i = 1; i < 40; i++)
            {
                fiDelta += n[i] * I[i] * Math.Pow(delta, I[i] - 1) * Math.Pow(tau, J[i]);
            }

            //The enthalpy in kj/kg
            Double enthalpy = (tau * fi + delta * fiDelta) * R * T;

            // The formula above yields kJ/kg because R is in kJ/(kg·K).
            return FromKjKgToBtuLbm(enthalpy);
        }

        /// <summary>
        /// Calculate the density of the water/steam at a certain point
        /// </summary>
        /// <param name="pressure">pressure of the steam, psia</param>
        /// <param name="temperature">temperature of the steam, F</param>
        /// <returns>density at the point, lbm/ft#3</returns>
        public override double CalcDensity(double pressure, double temperature)
        {
            //Convert pressure to MPa
            Double P = PsiToMPa(pressure);

            //Convert temperature to Kelvin
            Double T = FtoK(temperature);

            Double Tstart;
            Double TInterval;
            Double DensityStart;

            // Below or at critical pressure, a temperature above saturation starts from the 2/3
            // boundary with steam density. A temperature at or below saturation starts at 623.15 K
            // with water density. Above critical pressure with T below the boundary, the walk
            // starts from the boundary with steam density.
            if (LessOrEqualD(P, PcritMpa) && T > Tsat(P))
            {
                //Near steam saturation curve

                Tstart = Tbound23(P);
                Double T_pSat = Tsat(P);
                // Tstart 650 K and Tsat 620 K give 1.2 K steps. A positive interval walks
                // downward, and a negative one walks upward.
                TInterval = (Tstart - T_pSat) / 25;

                // Divided by the critical density so that it matches delta.
                DensityStart = CalcDensitySteamRegion2(P, Tstart) / Rho_critKgM3;
            }
            else if (LessOrEqualD(P, PcritMpa) && LessOrEqualD(T, Tsat(P)))
            {
                //Near water saturation curve

                Tstart = t623_15;
                Double T_pSat = Tsat(P);
                TInterval = (Tstart - T_pSat) / 25;

                DensityStart = CalcDensityWater(P, Tstart) / Rho_critKgM3;
            }
            else if (P > PcritMpa && T < Tbound23(P))
            {
                Tstart = Tbound23(P);
                // Above critical pressure there is no saturation temperature, so the span runs
                // down to the 623.15 K limit instead.
                Double T_pSat = t623_15;
                TInterval = (Tstart - T_pSat) / 25;

                DensityStart = CalcDensitySteamRegion2(P, Tstart) / Rho_critKgM3;
            }
            else
            {
                // Pressures above critical with T at or above the boundary temperature reach this
                // throw.
                throw new ApplicationException("SteamWater97Region3.CalcDensity: Unknown region for p=" + P + " t=" + T);
            }

            Double tStart = Tstart;

            Double tD = DensityStart;
            // kPa pairs with R in kJ/(kg·K), so p / (rho·R·T) stays dimensionless in the Newton
            // residual.
            Double pKPa = P * 1000;

            // Each converged density seeds the solve at the next temperature. After 500 steps the
            // last density is returned even if T was not reached.
            for (Int32 j = 0; j < 500; j++)
            {
                // When less than one step remains, jump exactly to T so the walk lands on the
                // target instead of stepping past it.
                if (Math.Abs(tStart - T) < Math.Abs(TInterval))
                    tStart = T;

                while (true)
                {
                    // This loop has no iteration cap and exits only when the relative change falls
                    // below 1e-10 percent.
                    Double dCalc = CalcDeltaNew(pKPa, tStart, tD);

                    if (Math.Abs(dCalc - tD) / tD * 100 < 0.0000000001)
                        break;

                    tD = dCalc;
                }

                // Compares exactly, which succeeds once tStart has been assigned T above.
                if (Object.Equals(tStart, T))
                    break;

                tStart = tStart - TInterval;
            }
            // Reduced density becomes kg/m³ and then lbm/ft³.
            return FromKgM3toLbmFt3(tD * Rho_critKgM3);

        }

        /// <summary>
        /// One Newton step on F(delta) = delta·phi_delta − p/(delta·R·T·rho_c), which is zero when
        /// pressure matches the equation. dFTotal is dF/ddelta, and the result is delta − F/F'.
        /// </summary>
        private Double CalcDeltaNew(Double pKPa, Double tK, Double delta)
        {
            Double dDelta = CalcDDelta(delta, tK);
            
            Double F = -pKPa / (delta * R * tK * Rho_critKgM3) + delta * dDelta;

            Double dF = CalcD2Delta(delta, tK);

            Double dFTotal = dDelta + delta * dF + pKPa / (delta * delta * R * tK * Rho_critKgM3);

            return delta - F / dFTotal;
        }

        private Double CalcD2Delta(Double delta, Double tK)
        {
            Double Tau = TcritK / tK;

            Double sumn = 0;
            for (Int32 i = 1; i < 40; i++)
            {
                sumn += (n[i] * I[i] * (I[i] - 1) * Math.Pow(delta, I[i] - 2) * Math.Pow(Tau, J[i]));
            }

            // −n[0]/delta² is the delta derivative of the n[0]/delta term used in CalcDDelta.
            return -n[0] / (delta * delta) + sumn;
        }

        private Double CalcDDelta(Double delta, Double tK)
        {
            Double Tau = TcritK / tK;

            Double sumn = 0;
            for (Int32 i = 1; i < 40; i++)
            {
                // Terms with I = 0, indices 1 to 7, add nothing here.
                sumn += (n[i] * I[i] * Math.Pow(delta, I[i] - 1) * Math.Pow(Tau, J[i]));
            }

            return n[0] / delta + sumn;

        }

        /// <summary>
        /// Saturated temperature against boundary curve
        /// </summary>
        /// <param name="pSat"></param>
        /// <returns></returns>
        private Double Tsat(Double pSat)
        {
            // Converts MPa to psi for the helper, then converts the returned °F value back to K.
            Double pPsi = MPaToPsi(pSat);
            var tPsi = steamHelper.Tsat(pPsi);

            return FtoK(tPsi);

        }

        private Double Tbound23(Double p)
        {
            // Converts in the same way as Tsat, for the region 2/3 boundary temperature.
            Double pPsi = MPaToPsi(p);
            Double tPsi = steamHelper.TBound2and3(pPsi);

            return FtoK(tPsi);
        }

        private Double CalcDensitySteamRegion2(Double p, Double t)
        {
            Double pPsi = MPaToPsi(p);
            Double tPsi = KtoF(t);

            var density = steamHelper.CalcDensitySteamRegion2(pPsi, tPsi);

            // Converted back to kg/m³ so callers can divide by Rho_critKgM3.
            return FromLbmFt3toKgM3(density);

        }

        private Double CalcDensityWater(Double p, Double t)
        {
            Double pPsi = MPaToPsi(p);
            Double tPsi = KtoF(t);

            var density = steamHelper.CalcDensityWater(pPsi, tPsi);

            return FromLbmFt3toKgM3(density);
        }

        private void Init()
        {
            // Index 0 is the separate n[0] term, and indices 1 to 39 are the summed terms.
            n = new Double[] {
                    1.0658070028513      ,
                    -15.732845290239     ,
                    20.944396974307      ,
                    -7.6867707878716     ,
                    2.6185947787954      ,
                    -2.808078114862      ,
                    1.2053369696517      ,
                    -0.0084566812812502  ,
                    -1.2654315477714     ,
                    -1.1524407806681     ,
                    0.88521043984318     ,
                    -0.64207765181607    ,
                    0.38493460186671     ,
                    -0.85214708824206    ,
                    4.8972281541877      ,
                    -3.0502617256965     ,
                    0.039420536879154    ,
                    0.12558408424308     ,
                    -0.2799932969871     ,
                    1.389979956946       ,
                    -2.018991502357      ,
                    -0.0082147637173963  ,
                    -0.47596035734923    ,
                    0.0439840744735      ,
                    -0.44476435428739    ,
                    0.90572070719733     ,
                    0.70522450087967     ,
                    0.10770512626332     ,
                    -0.32913623258954    ,
                    -0.50871062041158    ,
                    -0.022175400873096   ,
                    0.094260751665092    ,
                    0.16436278447961     ,
                    -0.013503372241348   ,
                    -0.014834345352472   ,
                    0.00057922953628084   ,
                    0.0032308904703711   ,
                    0.000080964802996215,
                    -0.00016557679795037   ,
                    -0.000044923899061815   
                        };

            // Non-decreasing from 0 to 11, with J given per index below.
            I = new Double[] {
                    0           ,
                    0          ,
                    0         ,
                    0         ,
                    0         ,
                    0         ,
                    0         ,
                    0         ,
                    1         ,
                    1         ,
                    1         ,
                    1         ,
                    2         ,
                    2         ,
                    2         ,
                    2         ,
                    2         ,
                    2         ,
                    3         ,
                    3         ,
                    3         ,
                    3         ,
                    3         ,
                    4         ,
                    4         ,
                    4         ,
                    4         ,
                    5         ,
                    5         ,
                    5         ,
                    6         ,
                    6         ,
                    6         ,
                    7         ,
                    8         ,
                    9         ,
                    9         ,
                    10         ,
                    10          ,
                    11             
                        };

            J = new Double[] {
                0 , 
                0, 
                1, 
                2, 
                7, 
                10, 
                12, 
                23, 
                2, 
                6, 
                15, 
                17, 
                0, 
                2, 
                6, 
                7, 
                22, 
                26, 
                0, 
                2, 
                4, 
                16, 
                26, 
                0, 
                2, 
                4, 
                26, 
                1, 
                3, 
                26, 
                0, 
                2, 
                26, 
                2, 
                26, 
                2, 
                26, 
                0, 
                1, 
                26
            };
        }
    }
}
