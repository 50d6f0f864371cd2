/*
 * Derives the superheated-steam operating range from the nominal pressure and temperature, then
 * narrows it until a curve fit over that range is accurate enough. CalcMinMax first runs the base
 * calculation and then builds an ordered zone table. Each zone pairs a selection rule on (p, t)
 * with a preset starting range. The first zone that contains (pnom, tnom) supplies pmin, pmax,
 * tmin and tmax. AdjustCurveFitUncertainty then regenerates Chebychev coefficients and pulls the
 * bounds toward nominal until the evaluator's maximum uncertainty is within MaxUncertainty.
 * Validation calls go to a new validator object on each call.
 */
using System;
using System.Collections.Generic;
using Velledex.Common.Chebychev;
using Velledex.Common.ReferenceEquations;
using Velledex.EA.Utils;
using Velledex.Common.Calc;
using Velledex.Common;
using Velledex.EA.Entities;
using System.Linq;

namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// pnom, tnom, pmin, pmax, tmin, tmax and fp are inherited and not declared here. This class
    /// overwrites pnom and tnom in the constructor, and pmin, pmax, tmin and tmax during range
    /// calculation.
    /// </summary>
    public class SuperHeatedSteamExtendedOperatingRanger : OperatingRanger, IOperatingRangerExtended, ICalculatedFluidPropertiesValidator, IValidatorForVersionBefore63
    {
        /// <summary>
        /// Rebuilt on every SetupEvaluationZoneTable call. List order matters, because
        /// DetermineEvaluationZone returns the first matching zone.
        /// </summary>
        private List<Zone> zones;

        /// <summary>
        /// Takes the nominal point from fp so that CalcMinMax can look up its zone. cheb2D is kept
        /// so the fit coefficients can be regenerated each time the range is narrowed.
        /// </summary>
        public SuperHeatedSteamExtendedOperatingRanger(FluidParams fp, int fluidId, Chebychev2DParams cheb2D)
            : base(fp, fluidId)
        {
            pnom = fp.pnom;
            tnom = fp.tnom;
            this.cheb2D = cheb2D;
            cfEvaluator = new CurveFit2DCoeffsEvaluator();
        }

        /// <summary>
        /// Saturation temperature at pressure p. The lower temperature edges of zones 1, 4, 7, 10,
        /// 15 and 17 are built from it.
        /// </summary>
        private double Tsat(double p)
        {
            return steam97.Tsat(p);
        }

        /// <summary>
        /// PBound23(662.0) is the pressure edge that separates zones 10–12 from zones 13.1, 14 and
        /// 15.
        /// </summary>
        private double PBound23(double t)
        {
            return steam97.PBound2and3(t);
        }

        /// <summary>
        /// The step order is required. Base limits come first, then the zone table (its zone 16
        /// entry reads pnom and tnom), then the zone bounds. AdjustCurveFitUncertainty runs last
        /// and only narrows the bounds set here.
        /// </summary>
        public override void CalcMinMax()
        {

            base.CalcMinMax();

            SetupEvaluationZoneTable();

            // Example: pnom = 100, tnom = 800 fails rule 1 because t > 700 and matches rule 2.
            // That gives p 12–800 and t 600–1100 before tightening.
            var zone = DetermineEvaluationZone(pnom, tnom);

            pmin = zone.pmin;
            pmax = zone.pmax;
            tmin = zone.tmin;
            tmax = zone.tmax;

            AdjustCurveFitUncertainty();
        }

        /// <summary>
        /// Scans zones in insertion order, so a point on a shared edge goes to the first zone that
        /// accepts it. A point outside every rule, such as any p &lt;= 0.5, raises
        /// FlowConfigurationNotValidException.
        /// </summary>
        private Zone DetermineEvaluationZone(double p, double t)
        {
            foreach (var zone in zones)
                if (zone.Rule(p, t))
                    return zone;

            throw new FlowConfigurationNotValidException(String.Concat("p = ", p, " or t = ", t, " are not belong any zone"));
        }

        /// <summary>
        /// Each zone's preset range is wider than its selection region: zone 1 selects 12 &lt; p
        /// &lt;= 700 but starts at p 12–800. Pressure bands run 12–700, 700–1300, 1300–1900 and
        /// 1900–PBound23(662), and each band is split by temperature into three zones. The
        /// high-pressure zones 13.1–16 follow, and the 0.5 &lt; p &lt;= 12 zones 17–19 come last.
        /// </summary>
        private void SetupEvaluationZoneTable()
        {
            zones = new List<Zone>();
            Zone.ZoneRules rule1 = delegate (double p, double t)
            {
                // The lower t edge is saturation at the band's lower pressure. The range tmin is
                // Tsat at a pressure slightly above the range pmin (13 against 12). Zones 4, 7, 10
                // and 17 follow the same pattern.
                return 12.0 < p && Calculator.LessOrEqualD(p, 700.0) && Tsat(12.0) < t && Calculator.LessOrEqualD(t, 700.0);
            };
            zones.Add(new Zone("1", rule1, 12.0, 800.0, Tsat(13.0), 800.0));
            Zone.ZoneRules rule2 = delegate (double p, double t)
            {
                return 12.0 < p && Calculator.LessOrEqualD(p, 700.0) && 700.0 < t && Calculator.LessOrEqualD(t, 900.0);
            };
            zones.Add(new Zone("2", rule2, 12.0, 800.0, 600.0, 1100.0));
            Zone.ZoneRules rule3 = delegate (double p, double t)
            {
                return 12.0 < p && Calculator.LessOrEqualD(p, 700.0) && 900.0 < t && t < 1472.0;
            };
            zones.Add(new Zone("3", rule3, 12.0, 800.0, 800.0, 1472.0));
            Zone.ZoneRules rule4 = delegate (double p, double t)
            {
                return 700.0 < p && Calculator.LessOrEqualD(p, 1300.0) && Tsat(700.0) < t && Calculator.LessOrEqualD(t, 700.0);
            };
            zones.Add(new Zone("4", rule4, 500.0, 1500.0, Tsat(501.0), 800.0));
            Zone.ZoneRules rule5 = delegate (double p, double t)
            {
                return 700.0 < p && Calculator.LessOrEqualD(p, 1300.0) && 700.0 < t && Calculator.LessOrEqualD(t, 900.0);
            };
            zones.Add(new Zone("5", rule5, 500.0, 1500.0, 650.0, 1100.0));
            Zone.ZoneRules rule6 = delegate (double p, double t)
            {
                return 700.0 < p && Calculator.LessOrEqualD(p, 1300.0) && 900.0 < t && t < 1472.0;
            };
            zones.Add(new Zone("6", rule6, 500.0, 1500.0, 800.0, 1472.0));
            Zone.ZoneRules rule7 = delegate (double p, double t)
            {
                return 1300.0 < p && Calculator.LessOrEqualD(p, 1900.0) && Tsat(1300.0) < t && Calculator.LessOrEqualD(t, 680.0);
            };
            zones.Add(new Zone("7", rule7, 1200.0, 2000.0, Tsat(1201.0), 700.0));
            Zone.ZoneRules rule8 = delegate (double p, double t)
            {
                return 1300.0 < p && Calculator.LessOrEqualD(p, 1900.0) && 680.0 < t && Calculator.LessOrEqualD(t, 850.0);
            };
            zones.Add(new Zone("8", rule8, 1200.0, 2000.0, 650.0, 900.0));
            Zone.ZoneRules rule9 = delegate (double p, double t)
            {
                return 1300.0 < p && Calculator.LessOrEqualD(p, 1900.0) && 850.0 < t && t < 1472.0;
            };
            zones.Add(new Zone("9", rule9, 1200.0, 2000.0, 750.0, 1472.0));
            Zone.ZoneRules rule10 = delegate (double p, double t)
            {
                return 1900.0 < p && Calculator.LessOrEqualD(p, PBound23(662.0)) && Tsat(1900.0) < t && Calculator.LessOrEqualD(t, 700.0);
            };
            zones.Add(new Zone("10", rule10, 1800.0, 2500.0, Tsat(1801.0), 750.0));
            Zone.ZoneRules rule11 = delegate (double p, double t)
            {
                return 1900.0 < p && Calculator.LessOrEqualD(p, PBound23(662.0)) && 700.0 < t && Calculator.LessOrEqualD(t, 800.0);
            };
            zones.Add(new Zone("11", rule11, 1800.0, 2500.0, 675.0, 850.0));
            Zone.ZoneRules rule12 = delegate (double p, double t)
            {
                return 1900.0 < p && Calculator.LessOrEqualD(p, PBound23(662.0)) && 800.0 < t && Calculator.LessOrEqualD(t, 1472.0);
            };
            zones.Add(new Zone("12", rule12, 1800.0, 2500.0, 775.0, 1472.0));
            Zone.ZoneRules rule13_1 = delegate (double p, double t)
            {
                // Zones 13.1 and 13.2 split the 760–900 temperature band at p = 2850 and have
                // different starting ranges. Above 3280 the same temperatures belong to zone 16.
                return PBound23(662.0) < p && Calculator.LessOrEqualD(p, 2850.0) && 760.0 < t && Calculator.LessOrEqualD(t, 900.0);
            };
            zones.Add(new Zone("13.1", rule13_1, 2200.0, 3100.0, 760.0, 1200.0));
            Zone.ZoneRules rule13_2 = delegate (double p, double t)
            {
                return 2850.0 < p && Calculator.LessOrEqualD(p, 3280.0) && 760.0 < t && Calculator.LessOrEqualD(t, 900.0);
            };
            zones.Add(new Zone("13.2", rule13_2, 2800.0, 3400.0, 760.0, 1000.0));
            Zone.ZoneRules rule14 = delegate (double p, double t)
            {
                // Both p and t bounds are strict here, so a nominal point with p = 6170 or t =
                // 1472 does not fall in zone 14.
                return PBound23(662.0) < p && p < 6170 && 900.0 < t && t < 1472.0;
            };
            zones.Add(new Zone("14", rule14, 2200.0, 6170.0, 900.0, 1472.0));
            Zone.ZoneRules rule15 = delegate (double p, double t)
            {
                // Covers the temperatures just above 662 for pressures below 3100. Its starting
                // tmin is saturation at 2201.
                return PBound23(662.0) < p && p < 3100.0 && 662.0 < t && Calculator.LessOrEqualD(t, 760.0);
            };
            zones.Add(new Zone("15", rule15, 2200.0, 3100.0, Tsat(2201.0), 775.0));
            Zone.ZoneRules rule16 = delegate (double p, double t)
            {
                return 3280.0 < p && p < 6170.0 && 662.0 < t && Calculator.LessOrEqualD(t, 900.0);
            };
            // Zone 16 has no preset box; its range is computed from the nominal point. All four
            // bounds stay 0 unless the nominal point itself satisfies rule 16.
            var zone16Range = CalcZone16Range();
            zones.Add(new Zone("16", rule16, zone16Range.pmin, zone16Range.pmax, zone16Range.tmin, zone16Range.tmax));
            Zone.ZoneRules rule17 = delegate (double p, double t)
            {
                return 0.5 < p && Calculator.LessOrEqualD(p, 12.0) && Tsat(0.5) < t && Calculator.LessOrEqualD(t, 450.0);
            };

            // The low-pressure zones are appended last, so they are tried only after every
            // higher-pressure zone has failed.
            zones.Add(new Zone("17", rule17, 0.5, 30.0, Tsat(0.6), 500.0));
            Zone.ZoneRules rule18 = delegate (double p, double t)
            {
                return 0.5 < p && Calculator.LessOrEqualD(p, 12.0) && 450.0 < t && Calculator.LessOrEqualD(t, 750.0);
            };
            zones.Add(new Zone("18", rule18, 0.5, 30.0, 300.0, 800.0));
            Zone.ZoneRules rule19 = delegate (double p, double t)
            {
                return 0.5 < p && Calculator.LessOrEqualD(p, 12.0) && 750.0 < t && t < 1472.0;
            };
            zones.Add(new Zone("19", rule19, 0.5, 30.0, 700.0, 1472.0));
            
        }

        /// <summary>
        /// Applies the rule 16 test to the nominal point. When it holds, the point is moved to
        /// reduced coordinates, widened by one half-width on each side and converted back. Each
        /// bound is then clamped to 3280–6170 and 662–1472.
        /// </summary>
        private Zone16Range CalcZone16Range()
        {
            var range = new Zone16Range();

            if (3280.0 < pnom && pnom < 6170.0 && 662.0 < tnom && Calculator.LessOrEqualD(tnom, 900.0))
            {
                double deltaP, deltaT;
                // Pressure is reduced with the critical pressure converted to psi, and temperature
                // with the critical temperature in Rankine, so pnom is treated as psi and tnom as
                // °F. Example: pCrit ≈ 3200.1, so pnom = 4000 gives prNom ≈ 1.25. tCrit ≈ 1164.77,
                // so tnom = 800 gives trNom ≈ 1259.67 / 1164.77 ≈ 1.0815.
                var pCrit = SteamWater97Base.MPaToPsi(22.064);
                var prNom = pnom / pCrit;
                var tCrit = SteamWater97Base.KtoF(647.096) + 459.67;
                var trNom = (tnom + 459.67) / tCrit;


                // One reduced half-width is shared by pressure and temperature, so both sides of
                // both ranges widen by the same reduced amount.
                deltaP = deltaT = CalcDeltaTr(prNom, trNom);
                range.pmin = Math.Max(3280.0, (prNom - deltaP) * pCrit);
                range.pmax = Math.Min(6170.0, (prNom + deltaP) * pCrit);
                range.tmin = Math.Max(662.0, (trNom - deltaT) * tCrit - 459.67);
                range.tmax = Math.Min(1472.0, (trNom + deltaT) * tCrit - 459.67);
            }


            return range;

        }

        /// <summary>
        /// Evaluates the sum over i, j of A[i,j]·prNom^i·trNom^j, with powers 0–6 in each variable.
        /// A is reloaded on every call.
        /// </summary>
        private double CalcDeltaTr(double prNom, double trNom)
        {
            double rowSum = 0.0, result = 0.0;

            LoadACoeffs();
            for (var i = 0; i < A.GetLength(0); i++)
            {
                for (var j = 0; j < A.GetLength(1); j++)
                    rowSum += A[i, j] * Math.Pow(trNom, j);

                result += Math.Pow(prNom, i) * rowSum;
                // This reset is required. Without it, each row's total would also carry the inner
                // sums of all earlier rows.
                rowSum = 0.0;

            }

            return result;

        }

        /// <summary>
        /// Calls SetFluidParamsMinMaxByMembers, then builds and generates a fresh Z coefficient set
        /// from fp. Each round compares the evaluator's maximum uncertainty with MaxUncertainty.
        /// When the uncertainty is above it, the range is narrowed and the coefficients are
        /// rebuilt. No error is raised if the limit of rounds is reached.
        /// </summary>
        public void AdjustCurveFitUncertainty()
        {
            SetFluidParamsMinMaxByMembers();
            var rhoZCoeffs = new RhoZCoeffs();
            rhoZCoeffs.genZ = ChebychevFactory.Create(fp, (PrimaryElementParams)null, cheb2D, fp.zRefEq);
            ((ChebychevCoefGenerator)rhoZCoeffs.genZ).GenerateCoefficients();
            // count-- > 0 gives 20 rounds with the check at the top of each, so at most 20
            // narrowing steps run. The range from the 20th step is not evaluated again.
            int count = 20;
            while (count-- > 0)
            {
                if (Calculator.LessOrEqualD(cfEvaluator.CalcMaxUncertainty(fp, rhoZCoeffs), MaxUncertainty))
                    break;
                AdjustOperatingRange();
                rhoZCoeffs.genZ = ChebychevFactory.Create(fp, (PrimaryElementParams)null, cheb2D, fp.zRefEq);
                ((ChebychevCoefGenerator)rhoZCoeffs.genZ).GenerateCoefficients();
            }
        }

        /// <summary>
        /// Moves each bound 10% closer to nominal, measured from the current bounds. Example: pnom
        /// = 1000 with 500–1500 becomes 550–1450. All distances are captured before any bound
        /// changes.
        /// </summary>
        private void AdjustOperatingRange()
        {

            var pnominalDistanceToMin = pnom - pmin;
            var pnominalDistanceToMax = pmax - pnom;
            var tnominalDistanceToMin = tnom - tmin;
            var tnominalDistanceToMax = 0.0;

            pmin = pnom - 0.9 * pnominalDistanceToMin;
            pmax = pnom + 0.9 * pnominalDistanceToMax;

            // tmax is held in place when pnom <= 0.975·pcrit and tmin lies below saturation at the
            // already narrowed pmax. Dividing by 0.9 here cancels the 0.9 applied at tmax.
            // Example: tnom = 600, tmax = 800 gives 200/0.9, then 600 + 0.9·222.2 = 800. The other
            // branch gives 780.
            if (Calculator.LessOrEqualD(pnom, 0.975 * fp.pcrit) && tmin < Tsat(pmax))
            {
                tnominalDistanceToMax = (tmax - tnom) / 0.9;
            }
            else
            {
                tnominalDistanceToMax = (tmax - tnom) * 1;
            }

            pmin = pnom - 0.9 * pnominalDistanceToMin;
            pmax = pnom + 0.9 * pnominalDistanceToMax;

            if (Calculator.LessOrEqualD(pnom, 0.975 * fp.pcrit))
            {
                // Sets a floor just above saturation at the new pmin: Tsat(pmin) plus 0.05% of the
                // gap up to tnom. When tnom is above Tsat(pmin), Math.Max keeps tmin above the
                // saturation line and may raise it rather than narrow it.
                double tmin2 = Tsat(pmin) + 0.0005 * (tnom - Tsat(pmin));
                tmin = Math.Max(tnom - 0.9 * tnominalDistanceToMin, tmin2);
            }
            else
            {
                // At or above 0.975·pcrit no saturation floor applies, and tmin moves straight 10%
                // toward tnom.
                tmin = tnom - 0.9 * tnominalDistanceToMin;
            }

            tmax = tnom + 0.9 * tnominalDistanceToMax;
            // Runs after all four bounds are updated, before the caller rebuilds the generator
            // from fp.
            SetFluidParamsMinMaxByMembers();

        }

        /// <summary>
        /// The public bounds are the starting range copied into the ranger by CalcMinMax, not the
        /// selection region. Rule alone decides membership. Id matches a ZoneId constant.
        /// </summary>
        class Zone
        {
            public delegate bool ZoneRules(double p, double t);

            public double pmin;
            public double pmax;
            public double tmin;
            public double tmax;

            public string Id { get; set; }

            public ZoneRules Rule { get; set; }

            public Zone(string id, ZoneRules rule, double pmin, double pmax, double tmin, double tmax)
            {
                this.Id = id;
                this.Rule = rule;
                this.pmin = pmin;
                this.pmax = pmax;
                this.tmin = tmin;
                this.tmax = tmax;
            }
        }

        /// <summary>
        /// Fields default to 0 and are filled only when the nominal point lies in zone 16.
        /// </summary>
        public class Zone16Range
        {
            public double pmin;
            public double pmax;
            public double tmin;
            public double tmax;
        }

        /// <summary>
        /// Fills the 7×7 table for CalcDeltaTr. The row index is the power of reduced pressure and
        /// the column index is the power of reduced temperature.
        /// </summary>
        void LoadACoeffs()
        {
            A = new double[7, 7];
            A[0, 0] = 13.0331689863982;
            A[0, 1] = -46.0319713934097;
            A[0, 2] = 68.894023892702;
            A[0, 3] = -54.900734211265;
            A[0, 4] = 24.5168473576509;
            A[0, 5] = -5.7676303469918;
            A[0, 6] = 0.556633300046236;
            A[1, 0] = -184.704905538114;
            A[1, 1] = 724.351519191667;
            A[1, 2] = -1151.77437461039;
            A[1, 3] = 952.251486113871;
            A[1, 4] = -432.053695811886;
            A[1, 5] = 102.105980760417;
            A[1, 6] = -9.83332753449925;
            A[2, 0] = 559.3568854523;
            A[2, 1] = -2207.51968868482;
            A[2, 2] = 3513.84505708545;
            A[2, 3] = -2902.99300096841;
            A[2, 4] = 1315.87526305311;
            A[2, 5] = -310.7912769578;
            A[2, 6] = 29.9276629814673;
            A[3, 0] = -647.409917858157;
            A[3, 1] = 2565.71221479017;
            A[3, 2] = -4096.45101754674;
            A[3, 3] = 3393.42472468649;
            A[3, 4] = -1542.46926297773;
            A[3, 5] = 365.40920700761;
            A[3, 6] = -35.3000683656896;
            A[4, 0] = 344.54846575891;
            A[4, 1] = -1368.05937512928;
            A[4, 2] = 2188.22952103018;
            A[4, 3] = -1816.39269986887;
            A[4, 4] = 827.628454069511;
            A[4, 5] = -196.600260332946;
            A[4, 6] = 19.0479028274283;
            A[5, 0] = -86.1063143790116;
            A[5, 1] = 342.002090153769;
            A[5, 2] = -547.332873788494;
            A[5, 3] = 454.790798761738;
            A[5, 4] = -207.546866992878;
            A[5, 5] = 49.3999159139709;
            A[5, 6] = -4.79685097171568;
            A[6, 0] = 8.22566909621464;
            A[6, 1] = -32.647311970993;
            A[6, 2] = 52.2260358956804;
            A[6, 3] = -43.4030566232062;
            A[6, 4] = 19.8233018915446;
            A[6, 5] = -4.72445639799899;
            A[6, 6] = 0.459490694971455;
        }

        /// <summary>
        /// Range tightening stops once the evaluator's maximum uncertainty is at or below this
        /// value.
        /// </summary>
        const double MaxUncertainty = 0.05;
        /// <summary>
        /// Serves Tsat and PBound23, including the calls inside the zone rule delegates.
        /// </summary>
        private SteamWater97 steam97 = new SteamWater97();
        /// <summary>
        /// Assigned only by LoadACoeffs, so it stays null until the first zone 16 range
        /// calculation.
        /// </summary>
        private double[,] A;
        private Chebychev2DParams cheb2D;
        private readonly CurveFit2DCoeffsEvaluator cfEvaluator;

        /// <summary>
        /// Public copies of the ids given to the zones in SetupEvaluationZoneTable.
        /// </summary>
        public class ZoneId
        {
            public const string Zone1 = "1";
            public const string Zone2 = "2";
            public const string Zone3 = "3";
            public const string Zone4 = "4";
            public const string Zone5 = "5";
            public const string Zone6 = "6";
            public const string Zone7 = "7";
            public const string Zone8 = "8";
            public const string Zone9 = "9";
            public const string Zone10 = "10";
            public const string Zone11 = "11";
            public const string Zone12 = "12";
            public const string Zone13_1 = "13.1";
            public const string Zone13_2 = "13.2";
            public const string Zone14 = "14";
            public const string Zone15 = "15";
            public const string Zone16 = "16";
            public const string Zone17 = "17";
            public const string Zone18 = "18";
            public const string Zone19 = "19";
        }
        /// <summary>
        /// Each validation method builds a new validator from the given parameters and returns its
        /// result. None of them except the ForVersionBefore63 variants change this ranger's fields.
        /// </summary>
        public override CheckRangeResult ValidatePNominal(FluidParams f)
        {
            return (new SuperHeatedSteamExtendedPnomValidator(f).Validate());
        }

        public override CheckRangeResult ValidateTNominal(FluidParams f)
        {
            return (new SuperHeatedSteamExtendedTnomValidator(f).Validate());
        }

        public CheckRangeResult ValidatePmin(FluidParams f)
        {
            return (new SuperHeatedSteamExtendedPminValidator(f).Validate());
        }

        public CheckRangeResult ValidatePmax(FluidParams f)
        {
            return (new SuperHeatedSteamExtendedPmaxValidator(f).Validate());
        }

        public CheckRangeResult ValidateTmin(FluidParams f)
        {
            return (new SuperHeatedSteamExtendedTminValidator(f).Validate());
        }

        public CheckRangeResult ValidateTmax(FluidParams f)
        {
            return (new SuperHeatedSteamExtendedTmaxValidator(f).Validate());
        }

        public CheckRangeResult ValidatePprop(FluidParams f, double p)
        {
            return (new SuperHeatedSteamExtendedPpropValidator(f).ValidatePprop(p));
        }

        public CheckRangeResult ValidateTprop(FluidParams f, double t)
        {
            return (new SuperHeatedSteamExtendedTpropValidator(f).ValidateTprop(t));
        }

        public CheckRangeResult ValidatePpropTprop(FluidParams f, double p, double t)
        {
            return (new SuperHeatedSteamExtendedPpropTpropValidator(f).ValidatePpropTprop(p, t));
        }

        /// <summary>
        /// After validating, copies the validator's tnom into this ranger, so any temperature the
        /// validator settles on replaces the nominal temperature here.
        /// </summary>
        public CheckRangeResult ValidateTnomForVersionBefore63(FluidParams f)
        {
            var validator = new SuperHeatedSteamExtendedTnomValidator(f);
            var result = validator.ValidateForVersionBefore63();
            tnom = validator.tnom;
            return result;
        }

        /// <summary>
        /// Likewise copies the validator's tmin into this ranger after validating.
        /// </summary>
        public CheckRangeResult ValidateTminForVersionBefore63(FluidParams f)
        {
            var validator = new SuperHeatedSteamExtendedTminValidator(f);
            var result = validator.ValidateForVersionBefore63();
            tmin = validator.tmin;
            return result;
        }

        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public CheckRangeResult ValidateTmaxForVersionBefore63(FluidParams f)
        {
            throw new NotSupportedException();
        }
    }
}
