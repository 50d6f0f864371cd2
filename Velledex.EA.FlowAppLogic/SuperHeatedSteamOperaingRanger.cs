/*
 * Works out and checks the operating envelope for superheated steam. A fixed table of zones maps
 * bands of nominal pressure and temperature to allowed minimum and maximum pressure and
 * temperature. GetRangeByZone scans the table in row order and copies the limits of the first
 * matching row into the inherited pmin, pmax, tmin and tmax. The Validate methods check values one
 * bound at a time and return a CheckRangeResult, where a nonzero delta marks the failed bound and
 * the Min/Max pair gives the interval to use instead. Saturation temperatures come from
 * SteamWater97Tsat.
 */
using System;
using Velledex.Common;
using Velledex.EA.Entities;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
    public class SuperHeatedSteamOperaingRanger : OperatingRanger, ICheckableRange
    {
        /// <summary>
        /// Set to true when the matched zone is 1, 4, 7 or 10, the zones whose lower tnom edge is
        /// the saturation temperature at pnom. This class only ever assigns true to it.
        /// </summary>
        public bool IsSuperheatedSteamInExceptionZone;

        public SuperHeatedSteamOperaingRanger(FluidParams fp, int fluidId)
            : base(fp, fluidId)
        {
        }

        /// <summary>
        /// Each row holds: zone number, pnom lower and upper bound, tnom lower and upper bound,
        /// then the pmin, pmax, tmin and tmax to apply. The inherited pnom must be set first,
        /// because the rows for zones 1, 4, 7 and 10 use the saturation temperature at pnom.
        /// </summary>
        private double[,] GetZones()
        {
            SteamWater97Tsat sTSat =
                new SteamWater97Tsat(fp, null);

            return new double[,] { { 1d, 12d, 700d, sTSat.Calculate(pnom), 700d, 12d, 800d, sTSat.Calculate(12), 800d },
                                    { 2d, 12d, 700d, 700d, 900d, 12d, 800d, 600d, 1100d },
                                    { 3d, 12d, 700d, 900d, 1472d, 12d, 800d, 800d, 1472d },
                                    { 4d, 700d, 1300.0, sTSat.Calculate(pnom), 700d, 500d, 1500d, sTSat.Calculate(500), 800d },
                                    { 5d, 700d, 1300, 700d, 900d, 500d, 1500d, 650d, 1100d },
                                    { 6d, 700d, 1300, 900d, 1472d, 500d, 1500d, 800d, 1472d },
                                    { 7d, 1300d, 1900d, sTSat.Calculate(pnom), 680d, 1200d, 2000d, sTSat.Calculate(1200), 700d },
                                    { 8d, 1300d, 1900d, 680d, 850d, 1200d, 2000d, 650d, 900d },
                                    { 9d, 1300d, 1900d, 850d, 1472d, 1200d, 2000d, 750d, 1472d },
                                    { 10d, 1900d, 2398d, sTSat.Calculate(pnom), 680d, 1800d, 2398d, sTSat.Calculate(1800d), 700d },
                                    { 11d, 1900d, 2398d, 680d, 850d, 1800d, 2398d, 675d, 900d },
                                    { 12d, 1900d, 2398d, 850d, 1472d, 1800d, 2398d, 775d, 1472d },
                                    { 13d, 2398, 3626, 800, 1100, 2200, 3626, 800, 1200 },
                                    { 14d, 2398, 3626, 1100, 1472, 2200, 3626, 1000, 1472 } };
        }

        /// <summary>
        /// Returns true and sets the limits from the first zone that contains pnom and tnom. With
        /// withoutTnom, every temperature test passes, so only pressure decides. For example, pnom
        /// 1000 then picks zone 4, the first of zones 4 to 6.
        /// </summary>
        public bool GetRangeByZone(bool withoutTnom)
        {
            pnom = fp.pnom;
            if (!withoutTnom)
                tnom = fp.tnom;

            double[,] zone = GetZones();
            // Worked example: pnom 1000 and tnom 750 fail zones 1 to 4 and match zone 5. That
            // gives pmin 500, pmax 1500, tmin 650 and tmax 1100.
            for (int i = 0; i < zone.GetLength(0); i++)
            {
                int n = (int)zone[i, 0];
                switch (n)
                {
                    case 10:
                    case 11:
                    case 12:
                        // The pressure test is open at both ends here. So pnom equal to 1900 is
                        // left to zones 7 to 9, and 2398 to zones 13 and 14.
                        if (pnom > zone[i, 1] && pnom < zone[i, 2] && IsTnomInZone(withoutTnom, zone, 3, 4, i))
                        {
                            if (n == 10)
                            {
                                IsSuperheatedSteamInExceptionZone = true;
                            }
                            SetRangeByZone(i, zone, 5, 6, 7, 8);
                            return true;
                        }
                        break;
                    case 13:
                        // Zone 13 opens at pnom 2398 inclusive. Its temperature band is open at
                        // both ends, so tnom exactly 800 matches no zone at this pressure.
                        if (pnom >= zone[i, 1] && pnom < zone[i, 2] && IsTnomInZone13(withoutTnom, zone, 3, 4, i))
                        {
                            SetRangeByZone(i, zone, 5, 6, 7, 8);
                            return true;
                        }
                        break;
                    case 14:
                        if (pnom >= zone[i, 1] && pnom < zone[i, 2] && IsTnomInZone(withoutTnom, zone, 3, 4, i))
                        {
                            SetRangeByZone(i, zone, 5, 6, 7, 8);
                            return true;
                        }
                        break;
                    default:
                        // Zones 1 to 9 take pnom in (lower, upper]. This means pnom exactly 12
                        // matches nothing.
                        if (pnom > zone[i, 1] && pnom <= zone[i, 2] && IsTnomInZone(withoutTnom, zone, 3, 4, i))
                        {
                            switch (n)
                            {
                                case 1:
                                case 4:
                                case 7:
                                    IsSuperheatedSteamInExceptionZone = true;
                                    break;
                            }
                            SetRangeByZone(i, zone, 5, 6, 7, 8);
                            return true;
                        }
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// The bounds come from ValidateTNominal. The result is true only when tnom lies strictly
        /// between the saturation temperature (or 800) and 1472.
        /// </summary>
        public bool GetTemperatureRange(out double tMin, out double tMax)
        {
            CheckRangeResult ch = ValidateTNominal(fp);
            tMin = ch.Tmin;
            tMax = ch.Tmax;
            if (ch.DeltaTmin == 0 && ch.DeltaTmax == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Temperature band is half-open: lower edge included, upper edge excluded.
        /// </summary>
        private bool IsTnomInZone(bool withoutTnom, double[,] zone, int tNomMinInd, int tNomMaxInd, int i)
        {
            if (withoutTnom)
            {
                return true;
            }
            return tnom >= zone[i, tNomMinInd] && tnom < zone[i, tNomMaxInd];
        }

        /// <summary>
        /// Same as IsTnomInZone, except that the lower edge is excluded.
        /// </summary>
        private bool IsTnomInZone13(bool withoutTnom, double[,] zone, int tNomMinInd, int tNomMaxInd, int i)
        {
            if (withoutTnom)
            {
                return true;
            }
            return tnom > zone[i, tNomMinInd] && tnom < zone[i, tNomMaxInd];
        }

        /// <summary>
        /// Writes into the inherited limit fields that callers read after CalcMinMax.
        /// </summary>
        private void SetRangeByZone(int i, double[,] zone, int pMinInd, int pMaxInd, int tMinInd, int tMaxInd)
        {
            pmin = zone[i, pMinInd];
            pmax = zone[i, pMaxInd];
            tmin = zone[i, tMinInd];
            tmax = zone[i, tMaxInd];
        }

        public override void CalcMinMax()
        {
            base.CalcMinMax();
            // The zone lookup runs after the base calculation, so its limits take the place of any
            // the base set. A failed lookup is recorded as a return code rather than thrown.
            if (!GetRangeByZone(false))
            {
                this.retCodes.Add(OperatingRanger.ReturnCode.PnomOrTnomIsNotAppropriate);
            }
        }

        public override CheckRangeResult ValidatePNominal(FluidParams f)
        {
            CheckRangeResult check = new CheckRangeResult();
            double pmax;
            // A NaN tnom counts as high temperature, so the larger pressure ceiling of 3626 is
            // allowed. All comparisons are done after casting to float, so differences beyond
            // single precision are ignored.
            if ((float)f.tnom >= 800 || Double.IsNaN(f.tnom))
            {
                pmax = 3626;
            }
            else
            {
                pmax = 2398;
            }
            // Both ends are rejected: pnom must lie strictly between 12 and the ceiling.
            if ((float)f.pnom <= 12)
            {
                check.DeltaPmin = 1;
            }
            if ((float)f.pnom >= (float)pmax)
            {
                check.DeltaPmax = 1;
            }
            check.Pmin = 12;
            check.Pmax = pmax;
            return check;
        }

        public override CheckRangeResult ValidateTNominal(FluidParams f)
        {
            double tmin;
            CheckRangeResult check = new CheckRangeResult();
            // Below 2398 the lowest temperature is the saturation temperature at pnom. At or above
            // 2398 it is the fixed value 800, which matches the lower edge of zones 13 and 14.
            if ((float)f.pnom < 2398)
            {
                tmin = new SteamWater97Tsat(f, null).Calculate(f.pnom);
            }
            else
            {
                tmin = 800;
            }
            if ((float)f.tnom <= (float)tmin)
            {
                check.DeltaTmin = 1;
            }
            if ((float)f.tnom >= 1472)
            {
                check.DeltaTmax = 1;
            }
            check.Tmin = tmin;
            check.Tmax = 1472;
            return check;
        }

        /// <summary>
        /// Checks pmin, then pmax, then temperatures, and returns at the first failure. Only one
        /// delta is ever set.
        /// </summary>
        public CheckRangeResult ValidateRange(FluidParams f)
        {
            CheckRangeResult checkRange = new CheckRangeResult();
            checkRange.Pmin = 12;
            // pmin must lie in [12, pnom). Note that this failure is marked with -1, not 1.
            if ((float)f.pmin < 12 || (float)f.pmin >= (float)f.pnom)
            {
                checkRange.DeltaPmin = -1;
                checkRange.Pmin = 12;
                checkRange.Pmax = f.pnom;
                return checkRange;
            }
            // As in ValidatePNominal, the pressure ceiling depends on temperature, but here the
            // minimum temperature is used rather than tnom.
            double pmax = ((float)f.tmin >= 800) ? 3626 : 2398;
            if ((float)f.pmax <= (float)f.pnom || (float)f.pmax > (float)pmax)
            {
                checkRange.DeltaPmax = 1;
                checkRange.Pmin = f.pnom;
                checkRange.Pmax = pmax;
                return checkRange;
            }

            return ValidateTemperature(f, checkRange);
        }

        /// <summary>
        /// Checks tmin, then tmax, and fills in checkRange only for the first bound that fails.
        /// </summary>
        private static CheckRangeResult ValidateTemperature(FluidParams f, CheckRangeResult checkRange)
        {
            double tmin;
            SteamWater97Tsat tSat = new SteamWater97Tsat(f, null);
            // If pmax is above 2398, tmin must reach 800. Otherwise tmin must reach the saturation
            // temperature at pmin.
            if ((float)f.pmax <= 2398)
            {
                tmin = tSat.Calculate(f.pmin);
            }
            else
            {
                tmin = 800;
            }

            if ((float)f.tmin < (float)tmin || (float)f.tmin >= (float)f.tnom)
            {
                checkRange.DeltaTmin = 1;
                checkRange.Tmin = tmin;
                checkRange.Tmax = f.tnom;
                return checkRange;
            }

            // The lowest allowed tmax depends on the nominal point. Low pressure with tnom below
            // 700 needs 800. Middle pressure with tnom below 680 needs 700. From 2398 upward it
            // needs tnom. In every other case the floor stays 0. Example: pnom 1000, tnom 650
            // gives a floor of 800.
            double tmax = 0;
            if ((float)f.pnom < 1300 && (float)f.tnom < 700)
            {
                tmax = 800;
            }

            if ((float)f.pnom >= 1300 && (float)f.pnom < 2398 && (float)f.tnom < 680)
            {
                tmax = 700;
            }

            if ((float)f.pnom >= 2398)
            {
                tmax = f.tnom;
            }
            // On failure, checkRange.Tmin holds the lowest allowed tmax, not a minimum
            // temperature.
            if ((float)f.tmax < (float)tmax || (float)f.tmax > 1472)
            {
                checkRange.DeltaTmax = 1;
                checkRange.Tmin = tmax;
                checkRange.Tmax = 1472;
                return checkRange;
            }

            // Even when the floor is below tnom, tmax must still be above tnom.
            if ((float)f.tmax <= (float)f.tnom)
            {
                checkRange.DeltaTmax = 1;
                checkRange.Tmin = f.tnom;
                checkRange.Tmax = 1472;
            }
            return checkRange;
        }

        /// <summary>
        /// Runs only the temperature checks, leaving out the pmin and pmax tests of ValidateRange.
        /// </summary>
        public CheckRangeResult ValidateTemperatureRange(FluidParams f)
        {
            CheckRangeResult checkRange = new CheckRangeResult();
            checkRange.Pmin = 12;
            return ValidateTemperature(f, checkRange);
        }

        /// <summary>
        /// Sets pmin and pmax to the widest pressure limits found in any zone row (columns 5 and
        /// 6).
        /// </summary>
        private void GetPressureExtremumRange()
        {
            double[,] zone = GetZones();
            int length = zone.GetLength(0);
            this.pmin = Double.MaxValue;
            this.pmax = Double.MinValue;
            for (int i = 0; i < length; i++)
            {
                if (pmin > zone[i, 5])
                    pmin = zone[i, 5];
                if (pmax < zone[i, 6])
                    pmax = zone[i, 6];
            }

        }

        private void GetTemperatureExtremumRange()
        {
            // GetZones evaluates the saturation temperature at pnom while it builds the table, so
            // pnom is loaded from fp first.
            pnom = fp.pnom;
            double[,] zone = GetZones();
            int length = zone.GetLength(0);
            this.tmin = Double.MaxValue;
            this.tmax = Double.MinValue;
            for (int i = 0; i < length; i++)
            {
                if (tmin > zone[i, 7])
                    tmin = zone[i, 7];
                if (tmax < zone[i, 8])
                    tmax = zone[i, 8];
            }
        }
    }
}
