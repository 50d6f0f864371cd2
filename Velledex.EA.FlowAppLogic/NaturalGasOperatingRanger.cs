using System;
using System.Collections.Generic;
using Velledex.Common;
using Velledex.Common.Calc;
using Velledex.Common.Chebychev;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// SDRS 3.1.2 Preliminary Evaluation of Calculation Range
    /// </summary>
    public class NaturalGasOperatingRanger : OperatingRanger, ICheckableRange
    {
        /// <summary>
        /// For each fluid id this holds the zone that the nominal point must fall inside, plus the
        /// default range used when it does. Natural gas ids 4 and 5 are in MPa and degrees Celsius.
        /// </summary>
        private class EvaluationRange
        {
            internal double EvalPmin;
            internal double EvalPmax;

            internal double EvalTmin;
            internal double EvalTmax;

            internal double DefaultPmin;
            internal double DefaultPmax;

            internal double DefaultTmin;
            internal double DefaultTmax;

            internal EvaluationRange(double EvalPmin, double EvalPmax, double EvalTmin, double EvalTmax, double DefaultPmin,
                           double DefaultPmax, double DefaultTmin, double DefaultTmax)
            {
                this.EvalPmin = EvalPmin;
                this.EvalPmax = EvalPmax;
                this.EvalTmin = EvalTmin;
                this.EvalTmax = EvalTmax;

                this.DefaultPmin = DefaultPmin;
                this.DefaultPmax = DefaultPmax;
                this.DefaultTmin = DefaultTmin;
                this.DefaultTmax = DefaultTmax;
            }
        }

        public struct ArbitraryValues
        {
            /// <summary>
            /// This Dp is just used to determine
            /// the pressure range (in MPa) for hybrid uncertainty calc
            /// </summary>
            public double Dp;

            /// <summary>
            /// This Dt is just used to determine
            /// the temperature range (in degC) for hybrid uncertainty calc
            /// </summary>
            public double Dt;
        }

        private readonly CurveFit2DCoeffsEvaluator _cfEvaluator;
        private const double MaxUncertainty = 0.0045;
        private readonly Chebychev2DParams _cheb2D;
        private ArbitraryValues _av;
        private Dictionary<int, CheckRangeResult> validationRanges;
        private Dictionary<int, EvaluationRange> evaluationRanges;
        /// <summary>
        /// When this is true, zone ranges are rounded for non-ISO fluids only.
        /// </summary>
        private bool needToRound;

		/// <summary>
		/// Initializes a new instance of the <see cref="NaturalGasOperatingRanger"/> class.
		/// </summary>
		/// <param name="fp">The fp.</param>
		/// <param name="fluidId">The fluid id.</param>
		/// <param name="cheb2D">The cheb2 D.</param>
		/// <param name="av">The av.</param>
        public NaturalGasOperatingRanger(FluidParams fp, int fluidId, Chebychev2DParams cheb2D, ArbitraryValues av)
            : this(fp, fluidId, cheb2D, av, true)
        {
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="NaturalGasOperatingRanger"/> class.
		/// </summary>
		/// <param name="fp">The fp.</param>
		/// <param name="fluidId">The fluid id.</param>
		/// <param name="cheb2D">The cheb2 D.</param>
		/// <param name="av">The av.</param>
		/// <param name="round">if set to <c>true</c> [round].</param>
        public NaturalGasOperatingRanger(FluidParams fp, int fluidId, Chebychev2DParams cheb2D, ArbitraryValues av, bool round)
            : base(fp, fluidId)
        {
            _cfEvaluator = new CurveFit2DCoeffsEvaluator();
            _cheb2D = cheb2D;
            _av = av;
            needToRound = round;

            InitValidationRange();
            InitEvaluationRange();
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="NaturalGasOperatingRanger"/> class.
		/// </summary>
		/// <param name="fp">The fp.</param>
		/// <param name="fluidId">The fluid id.</param>
        public NaturalGasOperatingRanger(FluidParams fp, int fluidId)
            : base(fp, fluidId)
        {
            InitValidationRange();
            InitEvaluationRange();
        }

		/// <summary>
		/// Initializes the validation range.
		/// </summary>
        private void InitValidationRange()
        {
            // The keys are fluid ids. The getters index them directly, so an id outside 1 to 5
            // throws KeyNotFoundException.
            validationRanges = new Dictionary<int, CheckRangeResult>();
            // see SRS 23.4.7.7.3 Operating Range Definitions
            validationRanges.Add(1, new CheckRangeResult(0.5, 6170, -200, 760));
            validationRanges.Add(2, new CheckRangeResult(0.5, 1200, 32, 130));
            validationRanges.Add(3, new CheckRangeResult(0.5, 1200, 32, 130));
            validationRanges.Add(4, new CheckRangeResult(0.5, 6170, -54.67, 170.33));
            validationRanges.Add(5, new CheckRangeResult(0.5, 1740.45293, 13.73, 148.73)); //DT = -10.15..64.55 degC
        }

		/// <summary>
		/// Initializes the evaluation range.
		/// </summary>
        private void InitEvaluationRange()
        {
            evaluationRanges = new Dictionary<int, EvaluationRange>();
            evaluationRanges.Add(1, new EvaluationRange(12, 1500, 30, 130, 12, 1750, 17, 143));
            evaluationRanges.Add(2, new EvaluationRange(12, 1200, 32, 130, 12, 1200, 32, 130));
            evaluationRanges.Add(3, new EvaluationRange(12, 1200, 32, 130, 12, 1200, 32, 130));
            // Fluid 4 keeps its zone and defaults in metric units. IsInISOZone converts the
            // nominal point before testing, and SetMembersByISOZone converts the result back to US
            // units.
            evaluationRanges.Add(4, new EvaluationRange(0.083, 10.342, -1.11, 54.44, 0.083, 12, -10.15, 64.85));
                //Metric: DT = -1.29..54.22 degC, US: DT = -20.22..165.22 degC, out of isoZone US: -10.15..64.85 degC
            evaluationRanges.Add(5, new EvaluationRange(0.083, 12, -10.15, 64.85, 0.083, 12, -10.15, 64.85));
        }
        
        //General Ranges for Each Nominal PPU: SDRS 3.5 Fluid Property/Range Testing


        /// <summary>
        /// Validates the Pnom and gets the check.
        /// </summary>
        /// <param name="f">The Fluid</param>
        /// <returns>CheckRangeResult result check</returns>
        public override CheckRangeResult ValidatePNominal(FluidParams f)
        {
            CheckRangeResult check = GetValidationRange();
            // FR_004a
            if ((Single)f.pnom <= (Single)check.Pmin)
            {
                check.DeltaPmin = 1;
            }

            // FR_004a
            if ((Single)f.pnom >= ((Single)check.Pmax))
            {
                check.DeltaPmax = 1;
            }

            return check;
        }

        /// <summary>
        /// Validates the Tnom anf gets the check.
        /// </summary>
        /// <param name="f">The Fluid</param>
        /// <returns>CheckRangeResult result check</returns>
        public override CheckRangeResult ValidateTNominal(FluidParams f)
        {
            CheckRangeResult check = GetValidationRange();
            // FR_005a
            if ((Single)f.tnom <= (Single)check.Tmin)
            {
                check.DeltaTmin = 1;
            }

            // FR_005a
            if ((Single)f.tnom >= (Single)check.Tmax)
            {
                check.DeltaTmax = 1;
            }

            return check;
        }

        /// <summary>
        /// Validates the min max and gets a check.
        /// </summary>
        /// <param name="f">The f.</param>
        /// <returns>CheckRangeResult result</returns>
        public CheckRangeResult ValidateRange(FluidParams f)
        {
            CheckRangeResult check = GetValidationRange();

            // SDRS / SRS_CON_043
            if ((Single)f.pmin < (Single)check.Pmin || (Single)f.pmin >= (Single)f.pnom)
            {
                check.DeltaPmin = 1;
                check.Pmax = f.pnom;
                return check;
            }
            else
            // SDRS / SRS_CON_044
            if ((Single)f.pmax > (Single)check.Pmax || (Single)f.pmax <= (Single)f.pnom)
            {
                check.DeltaPmax = 1;
                check.Pmin = f.pnom;
                return check;
            }
            else
            // SRS_CON_045
            if ((Single)f.tmin < (Single)check.Tmin || (Single)f.tmin >= (Single)f.tnom)
            {
                check.DeltaTmin = 1;
                check.Tmax = f.tnom;
                return check;
            }
            else
            // SRS_CON_046
            if ((Single)f.tmax > (Single)check.Tmax || (Single)f.tmax <= (Single)f.tnom)
            {
                check.DeltaTmax = 1;
                check.Tmin = f.tnom;
                return check;
            }
            return check;
        }

        /// <summary>
        /// Gets a copy of the validation range, so a check can mark and narrow it without
        /// changing the stored one.
        /// </summary>
        /// <returns></returns>
        private CheckRangeResult GetValidationRange()
        {
            CheckRangeResult range = validationRanges[fluidId];
            return new CheckRangeResult(range.Pmin, range.Pmax, range.Tmin, range.Tmax);
        }

        /// <summary>
        /// Gets the evaluation range.
        /// </summary>
        /// <returns></returns>
        private EvaluationRange GetEvaluationRange()
        {
            return evaluationRanges[fluidId];
        }

        /// <summary>
        /// Calculates the min and max.
        /// </summary>
        public override void CalcMinMax()
        {
            // SDRS_CON_002-SDRSCON_040
            base.CalcMinMax();

            // Nominal values are reread from fp, which callers may have changed since
            // construction.
            pnom = fp.pnom;
            tnom = fp.tnom;
            EvaluationRange range = null;
            bool isInZones = false;
            // The zone and arbitrary-range logic, together with the curve fit, applies only above
            // 12. At 12 and below, fixed offsets around nominal are used.
            if (pnom > 12)
            {
                range = GetEvaluationRange();

                // if iso and in zone then set by
                // 3.1.2 Option 1
                if (IsISO)
                {
                    // The assignment inside the condition records whether the zone matched.
                    // Rounding later depends on this flag.
                    if (isInZones = IsInISOZone(pnom, tnom, range))
                        SetMembersByISOZone(range);
                    else
                        if (!CanArbitraryRangeByZoneWithLimitCheck())
                            return; 
                }
                else
                {
                    if (isInZones = IsInZone(pnom, tnom, range))
                        SetMembersByZone(range);
                    else
                        if (!CanArbitraryRangeByZoneWithLimitCheck())
                            return;
                }

                // The range has to be copied into fp before the fit, because the coefficient
                // generation and the uncertainty evaluation read their limits from fp.
                SetFluidParamsMinMaxByMembers();

                // Do Hybrid Uncertainty Calc
                // perform the curve fitting evaluation
                RhoZCoeffs rezCoeffs = new RhoZCoeffs();

                rezCoeffs.genZ = ChebychevFactory.Create(fp, null, _cheb2D, fp.zRefEq);

                rezCoeffs.genZ.GenerateCoefficients();

                // If the fitted curve's maximum uncertainty exceeds 0.0045, a flag is set but the
                // range is kept.
                if (_cfEvaluator.CalcMaxUncertainty(fp, rezCoeffs) > MaxUncertainty)
                    retCodes.Add(ReturnCode.AccuracyIsNotComply);
            }
            else // P nominal has not exceed the range
            {
                // This path never writes the range back to fp.
                if (!CalculateRangeIfPnomEqualOrLess12())
                    return;
            }
            
            if (IsNeedToRound())
                RoundCalculatedRange(range, isInZones);
        }

        /// <summary>
        /// Determines whether [is need to round].
        /// </summary>
        /// <returns></returns>
        private bool IsNeedToRound()
        {
            // ISO ranges are already converted to US units and are not rounded.
            return needToRound && !IsISO;
        }

        /// <summary>
        /// Rounds the calculated range.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="isInZones">if set to <c>true</c> [is in zones].</param>
        private void RoundCalculatedRange(EvaluationRange range, bool isInZones)
        {
            // The non-short-circuit & is harmless here because both operands are bools without
            // side effects. Rounding applies only to ranges taken from a zone.
            if (range != null & isInZones)
            {
                pmin = Calculator.Round5(pmin);
                pmax = Calculator.Round5(pmax);

                tmin = Math.Round(tmin);
                tmax = Math.Round(tmax);

                // After rounding, values are clamped back to the zone defaults. Round5 may have
                // pushed them outside.
                if (pmin < range.DefaultPmin)
                    pmin = range.DefaultPmin;

                if (pmax > range.DefaultPmax)
                    pmax = range.DefaultPmax;

                if (tmin < range.DefaultTmin)
                    tmin = range.DefaultTmin;

                if (tmax > range.DefaultTmax)
                    tmax = range.DefaultTmax;
            }
        }

        /// <summary>
        /// Calculates the range if pnom equal or less than 12.
        /// </summary>
        /// <returns></returns>
        private bool CalculateRangeIfPnomEqualOrLess12()
        {
            CheckRangeResult validationRange = GetValidationRange();
            // see SRS 3.1.3 Calculation Range of each Pressure Transmitter
            if (pnom >= 7 && pnom <= 12)
            {
                pmin = pnom - 2;
                pmax = pnom + 5;
                return CheckAndSetByEvaluationDefaultsTemperature(validationRange);
            }

            if (pnom < 7)
            {
                pmin = 0.5;
                pmax = pnom + 10;
                return CheckAndSetByEvaluationDefaultsTemperature(validationRange);
            }
            // Unreachable in practice, since the caller only invokes this when pnom is 12 or less.
            return true;
        }

        /// <summary>
        /// Checks and sets the by evaluation defaults temperature.
        /// </summary>
        /// <param name="validationRange">The evaluation range.</param>
        /// <returns></returns>
        private bool CheckAndSetByEvaluationDefaultsTemperature(CheckRangeResult validationRange)
        {
            // The temperature window is nominal plus or minus 25, clipped to the validation band.
            // Example: tnom 120 on fluid 2 gives 95 to 130.
            tmin = Math.Max(tnom - 25, validationRange.Tmin);
            tmax = Math.Min(tnom + 25, validationRange.Tmax);
            // If clipping leaves nominal on or outside an edge, the full validation band is used
            // and the method reports the nominal as unsuitable.
            if (tmin >= tmax || tmin >= tnom || tmax <= tnom)
            {
                SetMembersMinMaxByValidationRange(validationRange);
                retCodes.Add(ReturnCode.TnomIsNotAppropriate);
                return false;
            }

            // fill in pmin and pmax
            return true;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is ISO.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is ISO; otherwise, <c>false</c>.
        /// </value>
        private bool IsISO
        {
            get
            {
                return (fluidId == 5 || fluidId == 4);
            }
        }

        /// <summary>
        /// Determines whether the specified p is in zone.
        /// </summary>
        /// <param name="p">The P.</param>
        /// <param name="t">The T.</param>
        /// <param name="range">The range.</param>
        /// <returns></returns>
        private bool IsInZone(double p, double t, EvaluationRange range)
        {
            return p >= range.EvalPmin && p <= range.EvalPmax && t >= range.EvalTmin && t <= range.EvalTmax;
        }

        /// <summary>
        /// Determines whether the specified P is in ISO zone.
        /// </summary>
        /// <param name="p">The P in US units.</param>
        /// <param name="t">The T in US units.</param>
        /// <param name="range">The range.</param>
        /// <returns></returns>
        private bool IsInISOZone(double p, double t, EvaluationRange range)
        {
            p = Units.Convert(Units.PressurePsi, Units.PressureMPa, p);
            t = Units.Convert(Units.DegreesFahrenheit, Units.DegreesCelsius, t);
            return IsInZone(p, t, range);
        }

        /// <summary>
        /// Sets the members by range.
        /// </summary>
        /// <param name="range">The range.</param>
        private void SetMembersByZone(EvaluationRange range)
        {
            pmin = range.DefaultPmin;
            pmax = range.DefaultPmax;
            tmin = range.DefaultTmin;
            tmax = range.DefaultTmax;
        }

        /// <summary>
        /// Sets the members by ISO range.
        /// </summary>
        /// <param name="range">range</param>
        private void SetMembersByISOZone(EvaluationRange range)
        {
            pmin = range.DefaultPmin;
            pmax = range.DefaultPmax;
            tmin = range.DefaultTmin;
            tmax = range.DefaultTmax;
            ConvertMembersToUS();
        }

        /// <summary>
        /// Sets the members MIN max by range check.
        /// </summary>
        /// <param name="check">check</param>
        private void SetMembersMinMaxByValidationRange(CheckRangeResult check)
        {
            pmin = check.Pmin;
            pmax = check.Pmax;
            tmin = check.Tmin;
            tmax = check.Tmax;
        }

        /// <summary>
        /// Checks the and sets the members.
        /// </summary>
        /// <returns></returns>
        private bool CanArbitraryRangeByZoneWithLimitCheck()
        {
            // The nominals are in psi and degrees Fahrenheit. ISO fluids give their deltas in MPa and
            // degrees Celsius; a temperature difference converts as kelvin to rankine, without offset.
            double dp = IsISO ? Units.Convert(Units.PressureMPa, Units.PressurePsi, _av.Dp) : _av.Dp;
            double dt = IsISO ? Units.Convert(Units.DegreesKelvin, Units.DegreesRankine, _av.Dt) : _av.Dt;
            pmin = pnom - dp;
            pmax = pnom + dp;
            tmin = tnom - dt;
            tmax = tnom + dt;

            CheckRangeResult check = GetValidationRange();

            if (pmin < check.Pmin)
                pmin = check.Pmin;

            if (pmax > check.Pmax)
                pmax = check.Pmax;

            // Pressure is validated before temperature. On a pressure failure the temperature is
            // never clamped, but the range is reset to the full band anyway.
            if (pmin >= pmax || pmin >= pnom || pmax <= pnom)
            {
                SetMembersMinMaxByValidationRange(check);
                retCodes.Add(ReturnCode.PnomIsNotAppropriate);
                return false;
            }

            if (tmin < check.Tmin)
                tmin = check.Tmin;

            if (tmax > check.Tmax)
                tmax = check.Tmax;

            if (tmin >= tmax || tmin >= tnom || tmax <= tnom)
            {
                SetMembersMinMaxByValidationRange(check);
                retCodes.Add(ReturnCode.TnomIsNotAppropriate);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Converts the members to US format.
        /// </summary>
        private void ConvertMembersToUS()
        {
            pmin = Units.Convert(Units.PressureMPa, Units.PressurePsi, pmin);
            pmax = Units.Convert(Units.PressureMPa, Units.PressurePsi, pmax);

            tmin = Units.Convert(Units.DegreesCelsius, Units.DegreesFahrenheit, tmin);
            tmax = Units.Convert(Units.DegreesCelsius, Units.DegreesFahrenheit, tmax);
        }


        /// <summary>
        /// This is not called anywhere in the code shown.
        /// </summary>
        private void ConvertEvaluationRangeDefaultsToUS(EvaluationRange range)
        {
            range.DefaultPmin = Units.Convert(Units.PressureMPa, Units.PressurePsi, range.DefaultPmin);
            range.DefaultPmax = Units.Convert(Units.PressureMPa, Units.PressurePsi, range.DefaultPmax);

            range.DefaultTmin = Units.Convert(Units.DegreesCelsius, Units.DegreesFahrenheit, range.DefaultTmin);
            range.DefaultTmax = Units.Convert(Units.DegreesCelsius, Units.DegreesFahrenheit, range.DefaultTmax);
        }
    }
}
