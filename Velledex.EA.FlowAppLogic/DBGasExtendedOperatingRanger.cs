/*
 * Works out an operating window of pressure and temperature (pmin, pmax, tmin, tmax) around a
 * fluid's nominal pnom and tnom, and checks user values against such windows. CalcMinMax either
 * applies a fixed window for eight listed fluid ids, or turns the nominal point into reduced
 * pressure and temperature, finds the first matching zone in an ordered table of predicates, takes
 * a half-width from a 7×7 polynomial and applies that zone's range formula. When useUncertainty is
 * set, it then builds curve-fit coefficients over the window and shrinks the window in 10% steps
 * until the fit's uncertainty meets the zone's limit. The Validate methods build a new validator
 * object on each call, passing the saturation-temperature calculator and the upper temperature
 * bound in °F.
 */
using System;
using System.Collections.Generic;
using Velledex.Common;
using Velledex.Common.Calc;
using Velledex.Common.Chebychev;
using Velledex.Common.ReferenceEquations;
using Velledex.EA.Entities;
using Velledex.EA.Utils;


namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// pnom, tnom, pmin, pmax, tmin, tmax, fp and fluidId are not declared here, so they come from
    /// OperatingRanger; the methods below read and overwrite them directly.
    /// </summary>
    public class DBGasExtendedOperatingRanger : OperatingRanger, IOperatingRangerExtended,
        IValidatorForVersionBeforeNist14, ICalculatedFluidPropertiesValidator
    {
       #region Consts

       /// <summary>
       /// Zone ids are compared with ==, which compares strings by value. The "11.x" ids are the
       /// high-temperature neighbours of zones 6 to 10, and 11.A is the band around reduced
       /// pressure 1.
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
            public const string Zone11_6 = "11.6";
            public const string Zone11_7 = "11.7";
            public const string Zone11_8 = "11.8";
            public const string Zone11_9 = "11.9";
            public const string Zone11_10 = "11.10";
            public const string Zone11_A = "11.A";
            public const string Zone12 = "12";
            public const string Zone13_R = "13.R";
            public const string Zone13_U = "13.U";
            public const string Zone14 = "14";
        }


       #endregion

       #region Members

       /// <summary>
       /// Polynomial coefficients for CalcDeltaTr: the row index is the power of prNom and the
       /// column index is the power of trNom. LoadACoeffs refills the array on every evaluation.
       /// </summary>
       private double[,] A;
       /// <summary>
       /// Upper temperature bound in kelvin: the smallest of the two coefficient-set maximum
       /// temperatures and 1123.15 K.
       /// </summary>
       private double tMaxDipprK;
       /// <summary>
       /// Lower temperature bound in kelvin: the saturation temperature at pressure 12, converted
       /// from °F.
       /// </summary>
       private double tMinDipprK;
       /// <summary>
       /// Rebuilt by SetupEvaluationZoneTable. Order matters, because DetermineEvaluationZone
       /// returns the first zone whose rule matches.
       /// </summary>
       private List<Zone> zones;
       private double pc;
       private double tcR;
       private DBGasSaturationTemperature satTemp;
       /// <summary>
       /// Half-width added on each side of pnom for zones 13.R and 13.U; Tfixed does the same for
       /// tnom.
       /// </summary>
       private const double Pfixed = 300;
       private const double Tfixed = 200;
       private readonly CurveFit2DCoeffsEvaluator cfEvaluator;

       private readonly Chebychev2DParams cheb2D;

       /// <summary>
       /// Reduced nominal values: prNom = pnom/pc and trNom = (tnom + 459.67)/tcR, so temperatures
       /// are handled in Rankine.
       /// </summary>
       private double prNom;
       private double trNom;
       /// <summary>
       /// deltaTr and deltaPr are always assigned the same polynomial value, which serves as the
       /// half-width in reduced units.
       /// </summary>
       private double deltaTr;
       private double deltaPr;
       private double tMaxDipprF;
       /// <summary>
       /// Zone of the last CalcMinMax, or the one found lazily by CalcMaxUncertainty. The
       /// special-gas path in CalcMinMax does not assign it.
       /// </summary>
       private Zone zone;
        #endregion


       #region Properties

       public List<Zone> ZonesTable { get { return zones; } }

       public double MaxUncertainty { get { return CalcMaxUncertainty(); } }

       #endregion

       #region Operations

       /// <summary>
       /// Gives 0.05 for most zones and 0.50 for zones 4, 5, 8, 9 and 10. If no zone is cached yet,
       /// it builds the table and classifies the current pnom/tnom. That throws
       /// FlowConfigurationNotValidException when no zone matches.
       /// </summary>
       private double CalcMaxUncertainty()
       {
           double uncertainty = 0.05;

           if (zone == null)
           {
               SetupEvaluationZoneTable();
               CalcPrNomTrNom(pnom, tnom);
               zone = DetermineEvaluationZone(prNom, trNom);    
           }
           
           if (zone.Id == ZoneId.Zone4 || zone.Id == ZoneId.Zone5 || zone.Id == ZoneId.Zone8 || zone.Id == ZoneId.Zone9 || zone.Id == ZoneId.Zone10)
           {
                uncertainty = 0.50;
           }
           return uncertainty;
       }

       ///<summary>We need this special for some simple cases</summary>
       private bool The8SpecialDBGasesConditions
       {
           // Nominal window for the fixed-range shortcut: pressure strictly between 12 and 3400,
           // and temperature from 60 to 350 with both ends included.
           get { return 12 < pnom && pnom < 3400 && Calculator.LessOrEqualD(60, tnom) && Calculator.LessOrEqualD(tnom, 350); }
       }

       #endregion

       /// <summary>
       /// Defaults to using the uncertainty loop with a fresh Chebychev2DParams.
       /// </summary>
       public DBGasExtendedOperatingRanger(FluidParams fp, int fluidId) : this(fp, fluidId, true, new Chebychev2DParams()){}

       private readonly bool useUncertainty = true;
       public DBGasExtendedOperatingRanger(FluidParams fp, int fluidId, bool useUncertainty, Chebychev2DParams cheb2D) : base(fp, fluidId)
       {
            this.useUncertainty = useUncertainty;
            cfEvaluator = new CurveFit2DCoeffsEvaluator();
            cfEvaluator.SetPTPoints(44, 34);
            this.cheb2D = cheb2D;
            pc = fp.pcrit;
            tcR = fp.tcritR;
            satTemp = new DBGasSaturationTemperature(fp, (PrimaryElementParams)null);
            // °F to kelvin is (°F + 459.67)/1.8; for example, a saturation temperature of 40 °F
            // gives 559.67/1.8 ≈ 310.93 K.
            tMinDipprK = (satTemp.Calculate(12) + 459.67)/1.8;
            double t1 = (fp.vaporViscosityCoeffs.MaxT + 459.67) / 1.8;
            double t2 = (fp.ihcCoeffs.MaxT + 459.67) / 1.8;
            // 1123.15 K is 2021.67 °R, or 1562 °F. The same 2021.67 appears as the
            // reduced-temperature ceiling of zones 13.U and 14.
            tMaxDipprK = Math.Min(Math.Min(t1, t2), 1123.15);
            // The same bound in °F; zones 1 to 5 and the validators use this form.
            tMaxDipprF = tMaxDipprK*1.8 - 459.67;
       }

        /// <summary>
        /// Each Validate method builds a new validator from f on every call and leaves this
        /// object's fields unchanged.
        /// </summary>
        public override CheckRangeResult ValidatePNominal(FluidParams f)
        {
            return new DBGasExtendedPnomValidator(f, satTemp, tMaxDipprF).Validate(f);
        }

        public override CheckRangeResult ValidateTNominal(FluidParams f)
        {
            return new DBGasExtendedTnomValidator(f, satTemp, tMaxDipprF).Validate(f);
        }


        public CheckRangeResult ValidatePmin(FluidParams f)
        {
            return new DBGasExtendedPminValidator(f, satTemp, tMaxDipprF).Validate(f);
        }

        public CheckRangeResult ValidatePmax(FluidParams f)
        {
           return new DBGasExtendedPmaxValidator(f, satTemp, tMaxDipprF).Validate(f);
        }

        public CheckRangeResult ValidateTmin(FluidParams f)
        {
          return new DBGasExtendedTminValidator(f, satTemp, tMaxDipprF).Validate(f);
        }

        public CheckRangeResult ValidateTmax(FluidParams f)
        {
           return new DBGasExtendedTmaxValidator(f, satTemp, tMaxDipprF).Validate(f);
        }

        /// <summary>
        /// Order matters here. The base method runs first, then the nominal values are read from
        /// fp. The zone table must exist before DetermineEvaluationZone runs, and prNom/trNom must
        /// be set before the zone is chosen. The deltas must be set before SetOperatingRange,
        /// because the formulas for zones 6 to 12 use them.
        /// </summary>
        public override void CalcMinMax()
       {
           base.CalcMinMax();
            
           pnom = fp.pnom;
           tnom = fp.tnom;

           // The eight listed fluids inside the nominal window skip zone lookup. They get the
           // fixed window and still go through the uncertainty loop.
           if (IsOneOfThe8SpecialDBGases(fluidId) && The8SpecialDBGasesConditions)
           {
               SetOperatingRangeForOneOf8DBGas();
               AdjustCurveFitUncertainty();
               return;
           }

           SetupEvaluationZoneTable();
           CalcPrNomTrNom(pnom, tnom);
           zone = DetermineEvaluationZone(prNom, trNom);
           
           deltaPr = deltaTr = CalcDeltaTr(prNom, trNom);

           SetOperatingRange(zone);
           AdjustCurveFitUncertainty();
       }

       /// <summary>
       /// Example: pnom = 600 with pc = 1200 gives prNom = 0.5; tnom = 100 °F with tcR = 500 gives
       /// trNom = 559.67/500 ≈ 1.119.
       /// </summary>
       private void CalcPrNomTrNom(double aPnom, double aTnom)
        {
            prNom = aPnom/pc;
            trNom = (aTnom + 459.67)/tcR;
        }

        /// <summary>
        /// Dispatches on the zone id to one range formula. Any id not listed throws
        /// ApplicationException.
        /// </summary>
        private void SetOperatingRange(Zone zone)
        {
            if(zone.Id == ZoneId.Zone1 || zone.Id == ZoneId.Zone2 || zone.Id == ZoneId.Zone3 || zone.Id == ZoneId.Zone4 || zone.Id == ZoneId.Zone5)
            {
                SetDefaultOperatingRangeForZoneFrom1To5(zone);
                return;
            }

            if (zone.Id == ZoneId.Zone6 || zone.Id == ZoneId.Zone7 || zone.Id == ZoneId.Zone8 || zone.Id == ZoneId.Zone9 || zone.Id == ZoneId.Zone10)
            {
                SetDefaultPressureRangeForZoneFrom6To10(zone);
                CalcTemperatureRangeEq14();
                return;
            }
            if (zone.Id == ZoneId.Zone11_6 || zone.Id == ZoneId.Zone11_7 || zone.Id == ZoneId.Zone11_8 || zone.Id == ZoneId.Zone11_9 || zone.Id == ZoneId.Zone11_10 || zone.Id == ZoneId.Zone11_A)
            {
                CalcOperatingRangeEq16(zone);
                
                return;
            }
            if (zone.Id == ZoneId.Zone12)
            {
                SetDefaultOperatingRangeForZone12();
                return;
            }
            if (zone.Id == ZoneId.Zone13_U || zone.Id == ZoneId.Zone13_R)
            {
                CalcOperatinRangeEq26(zone.Id);
                return;
            }
            if (zone.Id == ZoneId.Zone14)
            {
                SetOperatingRangeEq21();
                return;
            }   
            throw new ApplicationException("zone id is not belong for zone from 1 to 14");
        }

        /// <summary>
        /// For pnom from 7 to 12 the window is pnom − 2 to pnom + 5; for example, 10 gives 8 to 15.
        /// Below 7 it is fixed at 0.5 to 10. Above 12, pmin and pmax keep whatever they held
        /// before. Temperature is tnom ± 25 °F, clipped to the kelvin bounds converted to °F.
        /// </summary>
        private void SetOperatingRangeEq21()
        {
            
            if (Calculator.LessOrEqualD(7, pnom) && Calculator.LessOrEqualD(pnom, 12))
            {
                pmin = pnom - 2;
                pmax = pnom + 5;
            }

            if (pnom < 7)
            {
                pmin = 0.5;
                pmax = 10;
            }

            tmin = Math.Max(tnom - 25, (tMinDipprK*1.8 - 459.67));
            tmax = Math.Min(tnom + 25, (tMaxDipprK*1.8 - 459.67));
        }

        /// <summary>
        /// Pressure is pnom ± 300, clamped to [12, 6170]; pnom = 6000 gives 5700 to 6170.
        /// Temperature is tnom ± 200, with a floor of 1.02·tcR for 13.U or 0.8·tcR for 13.R (in °F)
        /// and a cap at the upper bound.
        /// </summary>
        private void CalcOperatinRangeEq26(string zoneId)
        {
            pmin = Math.Max(pnom - Pfixed, 12);
            pmax = Math.Min(pnom + Pfixed, 6170);

            tmin = zoneId == ZoneId.Zone13_U ? Math.Max(tnom - Tfixed, (1.02*tcR - 459.67)) : Math.Max(tnom - Tfixed, (0.8*tcR - 459.67));
            tmax = Math.Min(tnom + Tfixed, (tMaxDipprK*1.8 - 459.67));
        }

        /// <summary>
        /// Applies ± delta in reduced units and clips, to 12 and 6170 for pressure and to 0.8·tcR
        /// and the upper bound for temperature.
        /// </summary>
        private void SetDefaultOperatingRangeForZone12()
        {
            pmin = Math.Max((prNom - deltaPr)*pc, 12);
            pmax = Math.Min((prNom + deltaPr)*pc, 6170);
            tmin = Math.Max((trNom - deltaTr) * tcR - 459.67, 0.8 * tcR - 459.67);
            tmax = Math.Min((trNom + deltaTr) * tcR - 459.67, tMaxDipprK * 1.8 - 459.67);
            
            double fPr = pmin / pc;
            double fTr = (tmin + 459.67) / tcR;
            // If both reduced lower ends fall below 1.025 (pressure) and 1.02 (temperature), only
            // the one closer to its limit is raised. Example: fPr = 1.0 and fTr = 1.01 give df1 =
            // 0.025 and df2 = 0.01, so temperature is raised: tmin = 1.02·tcR − 459.67 and tmax
            // becomes (trNom + 2·delta)·tcR − 459.67, replacing the clipped value.
            if(fPr < 1.025 && fTr < 1.02)
            {
                double df1 = 1.025 - fPr;
                double df2 = 1.02 - fTr;
                if(df1 < df2)
                {
                    fPr = 1.025;
                    double prMax = prNom + 2*deltaPr;
                    pmin = fPr*pc;
                    pmax = prMax*pc;
                }
                else
                {
                    fTr = 1.02;
                    double trMax = trNom + 2*deltaTr;
                    tmin = fTr*tcR - 459.67;
                    tmax = trMax*tcR - 459.67;
                }
            }
        }

        /// <summary>
        /// Shifts the window upward instead of cutting it when its lower end falls below 12.
        /// Example: pc = 100, prNom = 0.1 and delta = 0.05 give 5 to 15; the shortfall is 7, so the
        /// result is 12 to 22, with pmax capped at 6170.
        /// </summary>
        private void CalcOperatingRangeEq16(Zone zone)
        {
            pmin = (prNom - deltaPr)*pc;
            double df = 12 - pmin;
            pmax = (prNom + deltaPr) *pc;
            if(df > 0)
            {
                pmin = 12;
                pmax = Math.Min(pmax + df, 6170);
            }
            else
            {
                pmax = Math.Min(pmax, 6170);
            }

            tmin = (trNom - deltaTr)*tcR - 459.67;
            tmax = (trNom + deltaTr)*tcR - 459.67;
            
            // The temperature floor is 1.02·tcR for 11.A and the saturation temperature at the
            // final pmin otherwise. When tmin is below the floor, the window is shifted up by the
            // same amount and tmax is capped at the upper bound.
            double df1 = zone.Id == ZoneId.Zone11_A? (1.02*tcR - 459.67 - tmin) : (satTemp.Calculate(pmin) - tmin);
            if (df1 > 0)
            {
                tmin = zone.Id == ZoneId.Zone11_A? 1.02 * tcR - 459.67 : CalcTsatPlusEpsilon(pmin);
                tmax = Math.Min(tmax + df1, tMaxDipprK*1.8 - 459.67);
            }
            else
            {
                tmax = Math.Min(tmax, tMaxDipprK*1.8 - 459.67);
            }
        }

        /// <summary>
        /// Needs pmin already set, because the lower bound is the saturation temperature at pmin.
        /// SetOperatingRange therefore sets pressure first for zones 6 to 10.
        /// </summary>
        private void CalcTemperatureRangeEq14()
        {
            tmin = Math.Max((trNom - deltaTr)*tcR - 459.67, CalcTsatPlusEpsilon(pmin));
            tmax = Math.Min((trNom + deltaTr)*tcR - 459.67, tMaxDipprK*1.8 - 459.67);
        }

        /// <summary>
        /// Fixed fractions of pc that overlap between neighbouring zones; for example, zone 6
        /// reaches 0.49·pc and zone 7 starts at 0.30·pc. Zone 6 starts at the absolute value 12.
        /// </summary>
        private void SetDefaultPressureRangeForZoneFrom6To10(Zone zone)
        {
            switch (zone.Id)
            {
                case ZoneId.Zone6:
                    pmin = 12;
                    pmax = 0.49*pc;
                    return;
                case ZoneId.Zone7:
                    pmin = 0.30*pc;
                    pmax = 0.70*pc;
                    return;
                case ZoneId.Zone8:
                    pmin = 0.56*pc;
                    pmax = 0.8*pc;
                    return;
                case ZoneId.Zone9:
                    pmin = 0.72*pc;
                    pmax = 0.9*pc;
                    return;
                case ZoneId.Zone10:
                    pmin = 0.84*pc;
                    pmax = 0.975*pc;
                    return;

                default:
                    throw new ArgumentException("zone id is not belong for zone from 6 to 10");
            }
        }

        /// <summary>
        /// Uses the same pressure fractions as zones 6 to 10. tmin is the saturation temperature at
        /// pmin. tmax is the smaller of a zone factor times tcR (converted to °F) and tMaxDipprF.
        /// </summary>
        private void SetDefaultOperatingRangeForZoneFrom1To5(Zone zone)
        {
            switch (zone.Id)
            {
                case ZoneId.Zone1:
                    pmin = 12;
                    pmax = 0.49 * pc;
                    tmin = CalcTsatPlusEpsilon(pmin);
                    tmax = Math.Min(1.15*tcR - 459.67, tMaxDipprF);
                    return;
                case ZoneId.Zone2:
                    pmin = 0.30 * pc;
                    pmax = 0.70 * pc;
                    tmin = CalcTsatPlusEpsilon(pmin);
                    tmax = Math.Min(1.07 * tcR - 459.67, tMaxDipprF);
                    return;
                case ZoneId.Zone3:
                    pmin = 0.56 * pc;
                    pmax = 0.8 * pc;
                    tmin = CalcTsatPlusEpsilon(pmin);
                    tmax = Math.Min(1.07 * tcR - 459.67, tMaxDipprF);
                    return;
                case ZoneId.Zone4:
                    pmin = 0.72 * pc;
                    pmax = 0.9 * pc;
                    tmin = CalcTsatPlusEpsilon(pmin);
                    tmax = Math.Min(1.07 * tcR - 459.67, tMaxDipprF);
                    return;
                case ZoneId.Zone5:
                    pmin = 0.84 * pc;
                    pmax = 0.975 * pc;
                    tmin = CalcTsatPlusEpsilon(pmin);
                    tmax = Math.Min(1.03*tcR - 459.67, tMaxDipprF);
                    return;

                default:
                    throw new ArgumentException("zone id is not belong for zone from 1 to 5");
            }
        }

        /// <summary>
        /// Returns the saturation temperature at p from satTemp with nothing added. Callers use it
        /// as a lower temperature bound.
        /// </summary>
        private double CalcTsatPlusEpsilon(double p)
        {
            return satTemp.Calculate(p);
        }

        /// <summary>
        /// Builds a new list on each call. Rules take float reduced values, and most bounds are
        /// open below and closed above, so zones sharing a pressure band split cleanly along
        /// temperature. Zones 1 to 5 start at the reduced saturation temperature at their lower
        /// pressure edge. Zones 6 to 10 lie above them, 11.x reaches tr = 2.5, and 13.U covers tr
        /// from 2.5 up to the reduced 2021.67 °R cap. At a shared edge such as tr = 2.5, the zone
        /// listed earlier wins.
        /// </summary>
        public void SetupEvaluationZoneTable()
        {
            zones = new List<Zone>();
            zones.Add(new Zone(ZoneId.Zone1, delegate(float pr, float tr)
            {
                return (float)(12D / pc) < pr && Calculator.LessOrEqualS(pr, 0.4f) &&
                       Calculator.LessOrEqualS((float)((satTemp.Calculate(12) + 459.67) / tcR), tr) && Calculator.LessOrEqualS(tr, 1.1f);
            }));
            zones.Add(new Zone(ZoneId.Zone2, delegate(float pr, float tr)
            {
                return 0.40 < pr && Calculator.LessOrEqualS(pr, 0.63f) &&
                       Calculator.LessOrEqualS((float)((satTemp.Calculate(0.4 * pc) + 459.67) / tcR), tr) && Calculator.LessOrEqualS(tr, 1.04f);
            }));

            zones.Add(new Zone(ZoneId.Zone3, delegate(float pr, float tr)
            {
                return 0.63 < pr && Calculator.LessOrEqualS(pr, 0.76f) &&
                       Calculator.LessOrEqualS((float)((satTemp.Calculate(0.63 * pc) + 459.67) / tcR), tr) && Calculator.LessOrEqualS(tr, 1.04f);
            }));

            zones.Add(new Zone(ZoneId.Zone4, delegate(float pr, float tr)
            {
                return 0.76 < pr && Calculator.LessOrEqualS(pr, 0.875f) &&
                       Calculator.LessOrEqualS((float)((satTemp.Calculate(0.76 * pc) + 459.67) / tcR), tr) && Calculator.LessOrEqualS(tr, 1.04f);
            }));

            zones.Add(new Zone(ZoneId.Zone5, delegate(float pr, float tr)
            {
                return 0.875 < pr && Calculator.LessOrEqualS(pr, 0.975f) &&
                       Calculator.LessOrEqualS((float)((satTemp.Calculate(0.875 * pc) + 459.67) / tcR), tr) && Calculator.LessOrEqualS(tr, 1.02f);
            }));

            zones.Add(new Zone(ZoneId.Zone6, delegate(float pr, float tr)
            {
                return (float)(12D / pc) < pr && Calculator.LessOrEqualS(pr, 0.4f) && 1.10 < tr && Calculator.LessOrEqualS(tr, 1.32f);
            }));
            zones.Add(new Zone(ZoneId.Zone7, delegate(float pr, float tr)
            {
                return 0.4 < pr && Calculator.LessOrEqualS(pr, 0.63f) && 1.04 < tr && Calculator.LessOrEqualS(tr, 1.26f);
            }));

            zones.Add(new Zone(ZoneId.Zone8, delegate(float pr, float tr)
            {
                return 0.63 < pr && Calculator.LessOrEqualS(pr, 0.76f) && 1.04 < tr && Calculator.LessOrEqualS(tr, 1.16f);
            }));

            zones.Add(new Zone(ZoneId.Zone9, delegate(float pr, float tr)
            {
                return 0.76 < pr && Calculator.LessOrEqualS(pr, 0.875f) && 1.04 < tr && Calculator.LessOrEqualS(tr, 1.1f);
            }));

            zones.Add(new Zone(ZoneId.Zone10, delegate(float pr, float tr)
            {
                // The upper pressure bound is strict, so pr = 0.975 falls through to zone 11.A,
                // whose rule includes 0.975.
                return 0.875 < pr && pr < 0.975 && 1.02 < tr && Calculator.LessOrEqualS(tr, 1.06f);
            }));

            zones.Add(new Zone(ZoneId.Zone11_6, delegate(float pr, float tr)
            {
                return (float)(12D / pc) < pr && Calculator.LessOrEqualS(pr, 0.4f) && 1.32 < tr && Calculator.LessOrEqualS(tr, 2.5f);
            }));
            zones.Add(new Zone(ZoneId.Zone11_7, delegate(float pr, float tr)
            {
                return 0.4 < pr && Calculator.LessOrEqualS(pr, 0.63f) && 1.26 < tr && Calculator.LessOrEqualS(tr, 2.5f);
            }));

            zones.Add(new Zone(ZoneId.Zone11_8, delegate(float pr, float tr)
            {
                return 0.63 < pr && Calculator.LessOrEqualS(pr, 0.76f) && 1.16 < tr && Calculator.LessOrEqualS(tr, 2.5f);
            }));

            zones.Add(new Zone(ZoneId.Zone11_9, delegate(float pr, float tr)
            {
                return 0.76 < pr && Calculator.LessOrEqualS(pr, 0.875f) && 1.10 < tr && Calculator.LessOrEqualS(tr, 2.5f);
            }));

            zones.Add(new Zone(ZoneId.Zone11_10, delegate(float pr, float tr)
            {
                return 0.875 < pr && pr < 0.975 && 1.06 < tr && Calculator.LessOrEqualS(tr, 2.5f);
            }));

            // Zones 11.A, 12 and 13.R cover reduced pressure from 0.975 upward, each only for tr
            // up to 2.5.
            zones.Add(new Zone(ZoneId.Zone11_A, delegate(float pr, float tr)
            {
                return Calculator.MoreOrEqualS(pr, 0.975f) && Calculator.LessOrEqualS(pr, 1.025f) &&
                       Calculator.LessOrEqualS(1.02f, tr) && Calculator.LessOrEqualS(tr, 2.5f);
            }));

            zones.Add(new Zone(ZoneId.Zone12, delegate(float pr, float tr)
            {
                return 1.025 < pr && Calculator.LessOrEqualS(pr, 3f) && Calculator.LessOrEqualS(0.8f, tr) && Calculator.LessOrEqualS(tr, 2.5f);
            }));

            zones.Add(new Zone(ZoneId.Zone13_R, delegate(float pr, float tr)
            {
                return 3 < pr && Calculator.LessOrEqualS(pr, (float)(6170D / pc)) && Calculator.LessOrEqualS(0.8f, tr) && Calculator.LessOrEqualS(tr, 2.5f);
            }));

            zones.Add(new Zone(ZoneId.Zone13_U, delegate(float pr, float tr)
            {
                return (float)(12D / pc) < pr && Calculator.LessOrEqualS(pr, (float)(6170D / pc)) && Calculator.LessOrEqualS(2.5f, tr) && Calculator.LessOrEqualS(tr, (float)(2021.67 / tcR));
            }));

            zones.Add(new Zone(ZoneId.Zone14, delegate(float pr, float tr)
            {
                // Low-pressure zone: absolute pressure from 0.5 to 12, at temperatures above the
                // reduced saturation temperature at 12.
                return Calculator.LessOrEqualS((float)(0.5 / pc), pr) && Calculator.LessOrEqualS(pr, (float)(12D / pc)) &&
                    (float)((satTemp.Calculate(12) + 459.67) / tcR) < tr && Calculator.LessOrEqualS(tr, (float)(2021.67 / tcR));
            }));


        }

        /// <summary>
        /// The fixed window used for the eight listed fluid ids.
        /// </summary>
        private void SetOperatingRangeForOneOf8DBGas()
        {
            pmin = 12;
            pmax = 3626;
            tmin = 0;
            tmax = 400;
        }

        
        /// <summary>
        /// Matches exactly eight fluid ids.
        /// </summary>
        private bool IsOneOfThe8SpecialDBGases(int id)
        {
            return id == 139 || id == 14 || id == 8 || id == 11 || id == 10 || id == 6 || id == 9 || id == 137;
        }


        /// <summary>
        /// Pairs a zone id with a predicate over reduced nominal pressure and temperature.
        /// </summary>
        public class Zone
        {
            public delegate bool ZoneRules(float prnom, float trnom);

            public string Id { get; set; }
            public ZoneRules Rule { get; set; }
            public Zone(string id, ZoneRules rule)
            {
                Id = id;
                Rule = rule;
            }
        }

      /// <summary>
      /// Does nothing when useUncertainty is false. Otherwise it generates coefficients over the
      /// current window and makes up to 30 checks against MaxUncertainty, shrinking and
      /// regenerating after each failed check. If the limit is never met, the window shrunk on the
      /// last pass is kept without a further check.
      /// </summary>
      private void AdjustCurveFitUncertainty()
      {
          if (useUncertainty)
          {
              if (fluidId == 6) //we need here to switch compressibility
              {
                  // The switch applies only when the window reaches below −200 or above 760.
                  if(tmin < -200 || tmax > 760)
                      fp.zRefEq = fp.zRefEqForAirSpecial;
              }
              SetFluidParamsMinMaxByMembers();
              RhoZCoeffs rhoZCoeffs = new RhoZCoeffs();
              rhoZCoeffs.genZ = ChebychevFactory.Create(fp, null, cheb2D, fp.zRefEq);
              rhoZCoeffs.genZ.GenerateCoefficients();
              int numberOfAttempt = 30;
              while (numberOfAttempt-- > 0)
              {
                  if (Calculator.LessOrEqualD(cfEvaluator.CalcMaxUncertainty(fp, rhoZCoeffs), MaxUncertainty))
                      break;
                  AdjustOperatingRange();
                  rhoZCoeffs.genZ = ChebychevFactory.Create(fp, null, cheb2D, fp.zRefEq);
                  rhoZCoeffs.genZ.GenerateCoefficients();
              }
          }
      }

        /// <summary>
        /// Moves each edge to 90% of its distance from the nominal value. Example: pnom = 1000,
        /// pmin = 800 and pmax = 1400 become 820 and 1360. After 30 passes each distance is about
        /// 0.9^30 ≈ 4% of the original.
        /// </summary>
        private void AdjustOperatingRange()
        {
            double deltaP1 = pnom - pmin;
            double deltaP2 = pmax - pnom;
            double deltaT1 = tnom - tmin;
            double deltaT2 = tmax - tnom;

            pmin = pnom - 0.9 * deltaP1;
            pmax = pnom + 0.9 * deltaP2;

            // For pnom up to 0.975·pc, neither temperature edge may drop below the saturation
            // temperature at the matching new pressure edge.
            if (Calculator.LessOrEqualD(pnom, 0.975 * pc))
            {
                double tSatMin = CalcTsatPlusEpsilon(pmin);
                double tSatMax = CalcTsatPlusEpsilon(pmax);
                tmax = Math.Max(tnom + 0.9 * deltaT2, tSatMax);
                tmin = Math.Max(tnom - 0.9 * deltaT1, tSatMin);
            }
            else
            {
                tmin = tnom - 0.9 * deltaT1;
                tmax = tnom + 0.9 * deltaT2;
            }

            SetFluidParamsMinMaxByMembers();
        }


        /// <summary>
        /// Values are cast to float before the rules are tested. The first matching zone is
        /// returned, and FlowConfigurationNotValidException is thrown when none matches.
        /// </summary>
        public Zone DetermineEvaluationZone(double prNom, double trNom)
        {
            foreach (Zone zone in zones)
            {
                if (zone.Rule((float)prNom, (float)trNom))
                    return zone;
            }
            throw new  FlowConfigurationNotValidException("prNom or trNom are not belong any zone");
        }


        /// <summary>
        /// Evaluates Σj prNom^j · Σi A[j,i]·trNom^i, a polynomial of degree six in each variable.
        /// When prNom is 0 only row 0 contributes. The result is used unclamped as both deltaPr and
        /// deltaTr.
        /// </summary>
        private double CalcDeltaTr(double prNom, double trNom)
        {
            double summTweP = 0;
            double sum = 0;
            LoadACoeffs();
            for (int j = 0; j < A.GetLength(0); j++)
            {
                for (int i = 0; i < A.GetLength(1); i++)
                {
                    summTweP += A[j, i] * Math.Pow(trNom, i);
                }
                sum += Math.Pow(prNom, j) * summTweP;
                summTweP = 0;
            }
            return sum;
        }
        private void LoadACoeffs()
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
        /// After validating, copies f's pmax, pmin and pnom into this ranger whatever the result
        /// is.
        /// </summary>
        public CheckRangeResult ValidatePressureForVersionBeforeNist14(FluidParams f)
        {
            var validator = new DBGasValidatorForBackwardCompatibility(f, satTemp, tMaxDipprF);
            var result = validator.ValidatePressureVersionBeforeNist14(f);
            pmax = f.pmax;
            pmin = f.pmin;
            pnom = f.pnom;
            return result;
        }

        /// <summary>
        /// Same pattern for temperature: f's tmin, tmax and tnom are copied back after validation.
        /// </summary>
        public CheckRangeResult ValidateTemperatureForVersionBeforeNist14(FluidParams f)
        {
            var validator = new DBGasValidatorForBackwardCompatibility(f, satTemp, tMaxDipprF);
            var result = validator.ValidateTemperatureVersionBeforeNist14(f);
            tmin = f.tmin;
            tmax = f.tmax;
            tnom = f.tnom;
            return result;
        }

        /// <summary>
        /// Copies back only pnom; the next method does the same for tnom.
        /// </summary>
        public CheckRangeResult ValidatePnomIfNoOperatingRange(FluidParams f)
        {
            var validator = new DBGasValidatorForBackwardCompatibility(f, satTemp, tMaxDipprF);
            var result = validator.ValidatePnomIfNoOperatingRange(f);
            pnom = f.pnom;
            return result;
        }

        public CheckRangeResult ValidateTnomIfNoOperatingRange(FluidParams f)
        {
            var validator = new DBGasValidatorForBackwardCompatibility(f, satTemp, tMaxDipprF);
            var result = validator.ValidateTnomIfNoOperatingRange(f);
            tnom = f.tnom;
            return result;
        }


        /// <summary>
        /// A new validator is built for each call. Only the combined check also receives the
        /// critical pressure and the saturation-temperature calculator.
        /// </summary>
        public CheckRangeResult ValidatePprop(FluidParams f, double p)
        {
            var validator = new DBGasExtendedPpropTpropValidator(f);
            return validator.ValidatePprop(p);
        }

        public CheckRangeResult ValidateTprop(FluidParams f, double t)
        {
            var validator = new DBGasExtendedPpropTpropValidator(f);
            return validator.ValidateTprop(t);
        }

        public CheckRangeResult ValidatePpropTprop(FluidParams f, double p, double t)
        {
            var validator = new DBGasExtendedPpropTpropValidator(f);
            return validator.ValidatePpropTprop(p, pc, t, satTemp);
        }
    }

   
}
