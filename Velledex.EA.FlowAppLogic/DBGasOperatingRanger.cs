/*
 * Picks and checks pressure and temperature ranges for gases whose properties come from DIPPR
 * coefficient tables. The constructor takes the critical pressure, the critical temperature in
 * Rankine and a temperature window in which both the viscosity and the ideal heat capacity
 * coefficients are valid. CalcMinMax proposes pmin, pmax, tmin and tmax around the nominal point,
 * using either a fixed per-fluid table or tiers by nominal pressure, and records problems in
 * retCodes. GetTemperatureRange runs ValidateTNominal and then CalcMinMax. The Validate methods
 * fill a CheckRangeResult in which 1.0 in a Delta field flags a bad bound.
 */
using System;
using System.Linq;
using Velledex.Common;
using Velledex.EA.Entities;
using Velledex.Common.Calc;

namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// This class contains the logic of selecting right pressure and temperature ranges for all fluids
    /// from the group of real fluid with DIPPR table fromulas.
    /// </summary>
    public class DBGasOperatingRanger : OperatingRanger, ICheckableRange
    {
        /// <summary>
        /// Half-widths in psi and ºF, used when the nominal point lies far above critical (reduced
        /// pressure over 3 or reduced temperature over 2.5).
        /// </summary>
        private const double Pfixed = 300;
        private const double Tfixed = 200;

        // Limit of Liquid
        private const double LTL = -459.67; // ºF

        // Upper Temperature Limit
        private const double UTL = 3500; // ºF

        // Upper Pressure Safety Limit
        private const double UPSL = 3626; // psi

        // Lower Pressure Safety Limit
        private const double LPSL = 0.5; // psi

        // Recommended low Pressure Safety Limit 
        private const double RLPSL = 12; // psi - for Rectangular General Purpose

        /// <summary>
        /// 7 by 7 coefficients of the polynomial in CalcDeltaTr; the row index is the power of
        /// prNom and the column index the power of trNom. LoadACoeffs reallocates and refills it on
        /// each call.
        /// </summary>
        public double[,] A;

        #region ICheckableRange Members

        /// <summary>
        /// True only after CalcMinMax has taken the far-from-critical branch; nothing in this class
        /// sets it back to false.
        /// </summary>
        public bool IsNeededToEvaluate
        {
            get { return this.isNeededToEvaluate; }
        }

        #endregion

        /// <summary>
        /// Window bounds after the constructor's rounding: MaxDippr is floored and MinDippr is
        /// ceiled.
        /// </summary>
        private double MaxDippr
        {
            get { return this.tMaxDippr; }
        }

        private double MinDippr
        {
            get { return this.tMinDippr; }
        }

        public DBGasOperatingRanger(Common.FluidParams fp, int fluidId) : base(fp, fluidId)
        {
            // tcR is in Rankine; the class subtracts 459.67 wherever it needs ºF, so tcR 500 means
            // 40.33 ºF.
            pc = fp.pcrit;
            tcR = fp.tcritR;
            tMaxMu = fp.vaporViscosityCoeffs.MaxT;
            tMaxCpi = fp.ihcCoeffs.MaxT;

            // The usable window is the overlap of the viscosity and heat-capacity ranges, rounded
            // inward to whole degrees: 1500.7 and -100.2 become 1500 and -100.
            this.tMaxDippr = Math.Min(this.tMaxMu, this.tMaxCpi);

            tMinMu = fp.vaporViscosityCoeffs.MinT;
            tMinCpi = fp.ihcCoeffs.MinT;
            this.tMinDippr = Math.Max(this.tMinMu, this.tMinCpi);

            tMaxDippr = Math.Floor(tMaxDippr);
            tMinDippr = Math.Ceiling(tMinDippr);
        }

        /// <summary>
        /// Puts the allowed pnom interval into check and sets DeltaPmin or DeltaPmax to 1.0 when
        /// pnom falls outside it. All comparisons are done in float.
        /// </summary>
        public override Entities.CheckRangeResult ValidatePNominal(Common.FluidParams f)
        {
            this.SetMembersByFluidParams(f);
            var check = new Entities.CheckRangeResult();
            var ts = this.tcR - 459.67;
            // Above the critical temperature, or with tnom exactly 0, pressures down to 0.5 psi
            // are allowed; at or below it the floor is the critical pressure. Pmax is always 3626,
            // the same value as UPSL.
            if (this.tnom.ToFloat() > ts.ToFloat() || this.tnom.ToFloat() == 0)
            {
                if (this.pnom.ToFloat() <= 0.5f)
                {
                    check.DeltaPmin = 1.0;
                }

                check.Pmin = 0.5;
            }
            else if (this.tnom.ToFloat() <= ts.ToFloat())
            {
                if (this.pnom.ToFloat() <= this.pc.ToFloat())
                {
                    check.DeltaPmin = 1.0;
                }

                check.Pmin = this.pc;
            }

            if (this.pnom.ToFloat() >= 3626f)
            {
                check.DeltaPmax = 1.0;
            }

            check.Pmax = 3626.0;
            return check;
        }

        /// <summary>
        /// A zero DIPPR maximum leaves the decision to the base class. Otherwise the floor is the
        /// larger of MinDippr and the critical temperature, or 0.8 of it above critical pressure.
        /// Example: tcR 500 and MinDippr -100 give 41 ºF, or -59 ºF above critical pressure.
        /// </summary>
        public override Entities.CheckRangeResult ValidateTNominal(Common.FluidParams f)
        {
            if (MaxDippr.ToFloat() == 0)
                return base.ValidateTNominal(f);

            this.SetMembersByFluidParams(f);

            var check = new Entities.CheckRangeResult();
            var tr_800 = Math.Ceiling(Math.Max(this.tcR - 459.67, this.MinDippr));
            var ts_800 = Math.Ceiling(Math.Max(0.8*this.tcR - 459.67, this.MinDippr));
            if (this.pnom.ToFloat() > this.pc.ToFloat())
            {
                if (this.tnom.ToFloat() <= ts_800.ToFloat())
                {
                    check.DeltaTmin = 1.0;
                }
                check.Tmin = ts_800;
            }
            else
            {
                if (this.tnom.ToFloat() <= tr_800.ToFloat())
                {
                    check.DeltaTmin = 1.0;
                }
                check.Tmin = tr_800;
            }

            // The ceiling is the DIPPR maximum capped at UTL; a tnom at or above it is flagged.
            check.Tmax = Math.Floor(Math.Min(this.MaxDippr, UTL));
            if (this.tnom.ToFloat() >= check.Tmax.ToFloat())
            {
                check.DeltaTmax = 1.0;
            }

            return check;
        }

        /// <summary>
        /// Returns true with ValidateTNominal's limits when CalcMinMax records no return code. On
        /// any return code it returns false, together with whatever limit CalcMinMax stored, or
        /// else the validated value left in the stored field.
        /// </summary>
        public bool GetTemperatureRange(
            out double tMin,
            out double tMax)
        {
            // ValidateTNominal must run first, because it seeds the stored limits that CalcMinMax
            // may overwrite.
            var check = ValidateTNominal(fp);

            tMin = this.tminForGetTemperatureRange = check.Tmin;
            tMax = this.tmaxForGetTemperatureRange = check.Tmax;
            this.CalcMinMax();
            if (this.retCodes.Count > 0)
            {
                tMin = this.tminForGetTemperatureRange;
                tMax = this.tmaxForGetTemperatureRange;

                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks pmin, pmax, tmin and tmax in that order and stops at the first bad one. Each step
        /// overwrites the bound fields it uses, so Pmin/Pmax describe the last pressure check run
        /// and Tmin/Tmax the last temperature check run.
        /// </summary>
        public Entities.CheckRangeResult ValidateRange(Common.FluidParams f)
        {
            var check = new Entities.CheckRangeResult();
            this.SetMembersByFluidParams(f);

            if (CheckAndSetPmin(check) && CheckAndSetPmax(check) && CheckAndSetTmin(check))
                CheckAndSetTmax(check);

            return check;
        }

        /// <summary>
        /// A valid tmax lies in (tnom, MaxDippr]; check receives that interval.
        /// </summary>
        private bool CheckAndSetTmax(Entities.CheckRangeResult check)
        {
            check.Tmin = tnom;
            check.Tmax = MaxDippr;
            if (tmax.ToFloat() > MaxDippr.ToFloat() || tmax.ToFloat() <= tnom.ToFloat())
            {
                check.DeltaTmax = 1.0;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Above critical pressure tmin may go down to MinDippr. Otherwise the floor is the ceiled
        /// larger of the critical temperature in ºF and MinDippr. tmin must also stay below tnom,
        /// and any failed test sets DeltaTmin and returns false.
        /// </summary>
        private bool CheckAndSetTmin(Entities.CheckRangeResult check)
        {
            if (pmin.ToFloat() > pc.ToFloat())
            {
                if (tmin.ToFloat() < MinDippr.ToFloat())
                {
                    check.DeltaTmin = 1.0;
                }
                check.Tmin = MinDippr;
            }
            else if (pmin.ToFloat() <= pc.ToFloat())
            {
                double tr_lpsl = Math.Ceiling(Math.Max((tcR - 459.67), this.MinDippr));
                if (tmin.ToFloat() < tr_lpsl.ToFloat())
                {
                    check.DeltaTmin = 1.0;
                }
                check.Tmin = tr_lpsl;
            }

            check.Tmax = tnom;
            if (tmin.ToFloat() >= tnom.ToFloat())
            {
                check.DeltaTmin = 1.0;
            }

            if (check.DeltaTmin == 1.0)
                return false;

            return true;
        }

        /// <summary>
        /// A valid pmax lies in (pnom, 3626].
        /// </summary>
        private bool CheckAndSetPmax(Entities.CheckRangeResult check)
        {
            check.Pmin = pnom;
            check.Pmax = UPSL;
            if (pmax.ToFloat() <= pnom.ToFloat() || pmax.ToFloat() > 3626f)
            {
                check.DeltaPmax = 1.0;
                return false;
            }

            return true;
        }

        /// <summary>
        /// With tmin above the un-ceiled critical-temperature limit, the floor is 0.5 psi.
        /// Otherwise check reports the critical pressure as Pmin, and only a pmin at or above pnom
        /// sets the flag.
        /// </summary>
        private bool CheckAndSetPmin(Entities.CheckRangeResult check)
        {
            check.Pmax = pnom;
            double tr_lpsl = Math.Max(this.tcR - 459.67, this.tMinDippr);
            if (tmin.ToFloat() > tr_lpsl.ToFloat())
            {
                if (pmin.ToFloat() < 0.5f)
                {
                    check.DeltaPmin = 1.0;
                }
                check.Pmin = 0.5;
            }
            else if (tmin.ToFloat() <= tr_lpsl.ToFloat())
            {
                check.Pmin = pc;
            }

            if (pmin.ToFloat() >= pnom.ToFloat())
            {
                check.DeltaPmin = 1.0;
            }

            if (check.DeltaPmin == 1.0)
                return false;

            return true;
        }

        /// <summary>
        /// Calculates min max pressure and temperature.
        /// </summary>
        public override void CalcMinMax()
        {
            base.CalcMinMax();

            // The table lookup compares entries against pnom and tnom, so these must be set first.
            this.pnom = this.fp.pnom;
            this.tnom = this.fp.tnom;
            SuggestedOperatingRanges sugOperRanges = this.GetSuggestedOperatingRangesFor8DBGases(this.fluidId);

            // A table entry is used only when both nominals lie within its bounds; otherwise the
            // tiered rules below run.
            if (sugOperRanges != null && this.AreNominalsInRange(sugOperRanges))
            {
                this.pmin = sugOperRanges.Pmin;
                this.pmax = sugOperRanges.Pmax;
                this.tmin = sugOperRanges.Tmin;
                this.tmax = sugOperRanges.Tmax;
                if (this.tmin >= this.tnom)
                {
                    this.tminForGetTemperatureRange = this.tmin;
                    this.retCodes.Add(ReturnCode.TnomIsNotAppropriate);
                    return;
                }
                if (this.tmax <= this.tnom)
                {
                    this.tmaxForGetTemperatureRange = this.tmin;
                    this.retCodes.Add(ReturnCode.TnomIsNotAppropriate);
                    return;
                }
                return;
            }
            else
            {
                // A tnom at or beyond either DIPPR bound stops here, and the violated bound is
                // stored for GetTemperatureRange.
                if (this.tnom <= this.MinDippr)
                {
                    this.tminForGetTemperatureRange = this.MinDippr;
                    this.retCodes.Add(ReturnCode.TnomIsNotAppropriate);
                    return;
                }
                if (this.tnom >= this.MaxDippr)
                {
                    this.tmaxForGetTemperatureRange = this.MaxDippr;
                    this.retCodes.Add(ReturnCode.TnomIsNotAppropriate);
                    return;
                }
            
                // Reduced values: pnom 500 with pc 700 gives 0.714, and tnom 100 ºF with tcR 500
                // gives 559.67/500 = 1.119.
                double prNom = this.pnom / this.pc;
                double trNom = (this.tnom + 459.67) / this.tcR;

                // The temperature test runs before the pressure tiers, so a low tnom is reported
                // even when pnom is also out of bounds.
                if (this.CheckPrNomTnom())
                {
                    this.retCodes.Add(ReturnCode.PnomAndTnomIsNotAppropriate);
                    return;
                }
                // Tiers by pnom: at or beyond 0.5 or 3626 psi it is rejected; above 12 the
                // reduced-property rules apply; from 7 to 12 the range is pnom-2 to pnom+5, so 10
                // becomes 8..15; anything else gets 0.5 to 10 psi.
                if (this.pnom <= LPSL || this.pnom >= UPSL)
                {
                    this.retCodes.Add(ReturnCode.PnomIsNotAppropriate);
                    return;
                }
                else if (this.pnom > RLPSL)
                {
                    this.PrepareForPressureHigher12(prNom, trNom);
                    return;
                }
                else if (this.pnom >= 7 && this.pnom <= RLPSL)
                {
                    this.pmin = this.pnom - 2;
                    this.pmax = this.pnom + 5;
                    this.CalcTminTmaxWhenPressureLessOrEqual12();
                    return;
                }

                this.pmin = 0.5;
                this.pmax = 10;
                this.CalcTminTmaxWhenPressureLessOrEqual12();
                return;
            }
        }

        /// <summary>
        /// Spans ±25 ºF around tnom, clipped to the DIPPR window, kept at or above the critical
        /// temperature and rounded inward. Example: tnom 100, MinDippr 0 and tcR 500 give tmin 75,
        /// and tmax 125 when MaxDippr is at least 125.
        /// </summary>
        private void CalcTminTmaxWhenPressureLessOrEqual12()
        {
            this.tmin = Math.Ceiling(Calculator.Max(new[] { this.tnom - 25, this.MinDippr, this.tcR - 459.67 }));
            this.tmax = Math.Floor(Math.Min(this.tnom + 25, this.MaxDippr));
        }

        /// <summary>
        /// Returns true in two cases: tnom is at or below the critical temperature while pnom is at
        /// or below the ceiled critical pressure, or tnom is at or below 0.8 of the critical
        /// temperature at any pressure. Each limit is ceiled and at least MinDippr, and the limit
        /// that is hit is stored in tminForGetTemperatureRange.
        /// </summary>
        private bool CheckPrNomTnom()
        {
            var tr_lpsl = Math.Ceiling(Math.Max((this.tcR - 459.67), this.MinDippr));
            var ts_lpsl = Math.Ceiling(Math.Max((0.8 * this.tcR - 459.67), this.MinDippr));

            if (this.pnom <= Math.Ceiling(this.pc) && this.tnom <= tr_lpsl)
            {
                this.tminForGetTemperatureRange = tr_lpsl;
            }
            else if (this.tnom <= ts_lpsl)
            {
                this.tminForGetTemperatureRange = ts_lpsl;
            }

            return (this.pnom <= Math.Ceiling(this.pc) && this.tnom <= tr_lpsl) || this.tnom <= ts_lpsl;
        }

        private void PrepareForPressureHigher12(double prNom, double trNom)
        {
            // Far from critical, the spans are a fixed ±300 psi and ±200 ºF. Pressure is rounded
            // by Calculator.Round5 and held within 12..3626 psi, and temperature within the DIPPR
            // window.
            if (prNom > 3.0 || trNom > 2.5)
            {
                this.pmin = Math.Max(Calculator.Round5(this.pnom - Pfixed), RLPSL);
                this.pmax = Math.Min(Calculator.Round5(this.pnom + Pfixed), UPSL);
                this.tmin = Math.Ceiling(Math.Max(this.tnom - Tfixed, this.MinDippr));
                this.tmax = Math.Floor(Math.Min(this.tnom + Tfixed, this.MaxDippr));

                if (this.tmax > this.MaxDippr)
                {
                    this.tmax = this.MaxDippr;
                }

                this.isNeededToEvaluate = true;
                return;
            }

            // Near critical, the half-width comes from the polynomial in reduced units, and the
            // same value serves for both pressure and temperature.
            var deltaTr = this.CalcDeltaTr(prNom, trNom);
            double deltaPr = deltaTr;
            // At or below critical pressure, tmin never drops below the critical temperature and
            // tmax reaches at least (1 + 2·deltaTr)·Tc. The span thus covers at least 2·deltaTr in
            // reduced temperature above critical.
            if (prNom <= 1.0)
            {
                this.tmin = Math.Max(this.tcR - 459.67, (trNom - deltaTr) * tcR - 459.67);
                this.tmax = Math.Max((1.0 + 2 * deltaTr) * this.tcR - 459.67, (trNom + deltaTr) * this.tcR - 459.67);
                this.tmin = Math.Ceiling(Math.Max(this.tmin, this.MinDippr));
                this.tmax = Math.Floor(this.tmax);

                if (this.tmax > this.MaxDippr)
                    this.tmax = this.MaxDippr;

                this.CalcPminPmaxByPrNomAndDeltaPrNotLessThenRLPSL(prNom, deltaPr);
                return;
            }

            // Above critical pressure, both spans are centred on the nominal reduced values.
            this.tmin = (trNom - deltaTr) * this.tcR - 459.67;
            this.tmax = (trNom + deltaTr) * this.tcR - 459.67; 

            if (this.tmax > this.MaxDippr)
                this.tmax = this.MaxDippr;

            this.tmin = Math.Ceiling(Math.Max(this.tmin, this.MinDippr));
            this.tmax = Math.Floor(this.tmax);

            if (this.tmax > this.MaxDippr)
            {
                this.tmax = this.MaxDippr;
            }

            this.CalcPminPmaxByPrNomAndDeltaPr(prNom, deltaPr);

            // prMax holds pmin's reduced value. When pmin and tmin both fall below critical, the
            // axis whose lower end lies closer to critical is moved to start there, with a width
            // of twice its half-width. Example: pmin at 0.9 pc and tmin at 0.8 Tc move the
            // pressure span to pc..pc+2·deltaPr·pc.
            var trMin = (this.tmin + 459.67) / this.tcR;
            var prMax = this.pmin / this.pc;
            var maxDistToPrMax = 1.0 - prMax;
            var maxDistToTrMin = 1.0 - trMin;
            if (maxDistToPrMax > 0 && maxDistToTrMin > 0)
            {
                if (maxDistToPrMax < maxDistToTrMin)
                {
                    this.pmin = this.pc;
                    this.pmax = Math.Round(this.pmin + 2 * deltaPr * this.pc);
                    this.pmin = Math.Ceiling(this.pmin);
                }
                else
                {
                    this.tmin = this.tcR - 459.67;
                    this.tmax = Math.Floor(this.tmin + 2 * deltaTr * this.tcR);
                    this.tmin = Math.Ceiling(Math.Max(this.tmin, this.MinDippr));
                    if (this.tmax > this.MaxDippr)
                        this.tmax = this.MaxDippr;
                }
            }
        }

        /// <summary>
        /// Builds the pressure span from the reduced half-width: pc 500, prNom 0.5 and deltaPr 0.3
        /// give 100..400 psi. A pmin below 12 slides the span to start at 12 with the same width,
        /// before rounding and clamping to 12..3626.
        /// </summary>
        private void CalcPminPmaxByPrNomAndDeltaPrNotLessThenRLPSL(double prNom, double deltaPr)
        {
            this.pmin = (prNom - deltaPr) * this.pc;
            this.pmax = (prNom + deltaPr) * this.pc;
            if (this.pmin < RLPSL)
            {
                this.pmin = RLPSL;
                this.pmax = (RLPSL / this.pc + 2 * deltaPr) * this.pc;
            }

            this.pmin = Math.Max(Calculator.Round5(this.pmin), RLPSL);
            this.pmax = Math.Min(Calculator.Round5(this.pmax), UPSL);
        }

        /// <summary>
        /// Builds the same span without the RLPSL floor; only the upper end is clamped to UPSL.
        /// </summary>
        private void CalcPminPmaxByPrNomAndDeltaPr(double prNom, double deltaPr)
        {
            this.pmin = (prNom - deltaPr) * this.pc;
            this.pmin = Calculator.Round5(this.pmin);
            this.pmax = (prNom + deltaPr) * this.pc;
            this.pmax = Math.Min(Calculator.Round5(this.pmax), UPSL);
        }

        /// <summary>
        /// Evaluates the sum over i and j of A[i,j]·trNom^j·prNom^i. The inner loop builds the
        /// trNom polynomial for row i, which is then weighted by prNom^i and reset.
        /// </summary>
        private double CalcDeltaTr(double prNom, double trNom)
        {
            double sumAco = 0;
            double sumBco = 0;
            this.LoadACoeffs();
            for (int i = 0; i < this.A.GetLength(0); i++)
            {
                for (int j = 0; j < this.A.GetLength(1); j++)
                {
                    sumAco += this.A[i, j] * Math.Pow(trNom, j);
                }

                sumBco += Math.Pow(prNom, i) * sumAco;
                sumAco = 0;
            }

            return sumBco;
        }

        /// <summary>
        /// Bounds are inclusive here, but the table lookup has already dropped entries whose bounds
        /// equal a nominal.
        /// </summary>
        private bool AreNominalsInRange(SuggestedOperatingRanges sugOperRanges)
        {
            return (this.tnom <= sugOperRanges.Tmax) && 
                (this.tnom >= sugOperRanges.Tmin) &&
                (this.pnom <= sugOperRanges.Pmax) &&
                (this.pnom >= sugOperRanges.Pmin);
        }

        /// <summary>
        /// Fixed ranges for eight fluid IDs. Six share 12..3626 psi and 0..400 ºF, ID 9 stops at
        /// 2800 psi and ID 137 at 2500 psi; any other ID returns null.
        /// </summary>
        private SuggestedOperatingRanges GetSuggestedOperatingRangesFor8DBGases(int id)
        {
            SuggestedOperatingRanges sor = null;
            switch (id)
            {
                //                                 pmin,   pmax,  tmin, tmax
                case 6:
                case 8:
                case 10:
                case 11:
                case 14:
                case 139:
                    sor = new SuggestedOperatingRanges(RLPSL, UPSL, 0, 400);
                    break;
                case 9:
                    sor = new SuggestedOperatingRanges(RLPSL, 2800.0, 0, 400);
                    break;
                case 137:
                    sor = new SuggestedOperatingRanges(RLPSL, 2500.0, 0, 400);
                    break;
            }

            // An entry is dropped when pnom or tnom equals one of its bounds, so a returned entry
            // has the nominal point strictly inside.
            if (sor != null &&
                    sor.Pmin != this.pnom &&
                    sor.Pmax != this.pnom &&
                    sor.Tmin != this.tnom &&
                    sor.Tmax != this.tnom)
            {
                return sor;
            }
            return null;
        }

        /// <summary>
        /// Critical pressure, and critical temperature in Rankine, copied from the fluid parameters
        /// by the constructor.
        /// </summary>
        private double pc;
        private double tcR;
        /// <summary>
        /// Coefficient validity limits per property; outside the constructor only the combined
        /// DIPPR window is read.
        /// </summary>
        private double tMaxMu;
        private double tMaxCpi;
        private double tMaxDippr;
        private double tMinMu;
        private double tMinCpi;
        private double tMinDippr;

        // these fields are for GetTemperatureRange
        private double tminForGetTemperatureRange;
        private double tmaxForGetTemperatureRange;

        private bool isNeededToEvaluate;

        /// <summary>
        /// Allocates a fresh array on every call, so CalcDeltaTr always reads these values.
        /// </summary>
        private void LoadACoeffs()
        {
            this.A = new double[7, 7];
            this.A[0, 0] = 13.0331689863982;
            this.A[0, 1] = -46.0319713934097;
            this.A[0, 2] = 68.894023892702;
            this.A[0, 3] = -54.900734211265;
            this.A[0, 4] = 24.5168473576509;
            this.A[0, 5] = -5.7676303469918;
            this.A[0, 6] = 0.556633300046236;
            this.A[1, 0] = -184.704905538114;
            this.A[1, 1] = 724.351519191667;
            this.A[1, 2] = -1151.77437461039;
            this.A[1, 3] = 952.251486113871;
            this.A[1, 4] = -432.053695811886;
            this.A[1, 5] = 102.105980760417;
            this.A[1, 6] = -9.83332753449925;
            this.A[2, 0] = 559.3568854523;
            this.A[2, 1] = -2207.51968868482;
            this.A[2, 2] = 3513.84505708545;
            this.A[2, 3] = -2902.99300096841;
            this.A[2, 4] = 1315.87526305311;
            this.A[2, 5] = -310.7912769578;
            this.A[2, 6] = 29.9276629814673;
            this.A[3, 0] = -647.409917858157;
            this.A[3, 1] = 2565.71221479017;
            this.A[3, 2] = -4096.45101754674;
            this.A[3, 3] = 3393.42472468649;
            this.A[3, 4] = -1542.46926297773;
            this.A[3, 5] = 365.40920700761;
            this.A[3, 6] = -35.3000683656896;
            this.A[4, 0] = 344.54846575891;
            this.A[4, 1] = -1368.05937512928;
            this.A[4, 2] = 2188.22952103018;
            this.A[4, 3] = -1816.39269986887;
            this.A[4, 4] = 827.628454069511;
            this.A[4, 5] = -196.600260332946;
            this.A[4, 6] = 19.0479028274283;
            this.A[5, 0] = -86.1063143790116;
            this.A[5, 1] = 342.002090153769;
            this.A[5, 2] = -547.332873788494;
            this.A[5, 3] = 454.790798761738;
            this.A[5, 4] = -207.546866992878;
            this.A[5, 5] = 49.3999159139709;
            this.A[5, 6] = -4.79685097171568;
            this.A[6, 0] = 8.22566909621464;
            this.A[6, 1] = -32.647311970993;
            this.A[6, 2] = 52.2260358956804;
            this.A[6, 3] = -43.4030566232062;
            this.A[6, 4] = 19.8233018915446;
            this.A[6, 5] = -4.72445639799899;
            this.A[6, 6] = 0.459490694971455;
        }
    }
}
