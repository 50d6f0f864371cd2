/*
 * Builds the default operating range for liquid water and checks the range fields a user enters.
 * CalcMinMax picks the first zone in a fixed table whose rule accepts the nominal pressure and
 * temperature, and copies that zone's box into pmin/pmax/tmin/tmax. It then shrinks the box toward
 * nominal and rebuilds a Chebychev density fit until the fit's maximum uncertainty is within 0.05
 * or 20 passes have run. Each validation method builds a fresh validator from the given
 * FluidParams. The ForVersionBefore63 variants also copy the validator's adjusted value back into
 * this ranger's field.
 */
using System;
using System.Collections.Generic;
using Velledex.EA.Entities;
using Velledex.EA.Utils;
using Velledex.Common;
using Velledex.Common.Calc;
using Velledex.Common.Chebychev;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
    public class DBLiquidWaterExtendedOperatingRanger : OperatingRanger, IOperatingRangerExtended,
        ICalculatedFluidPropertiesValidator, IValidatorForVersionBefore63
    {

        /// <summary>
        /// Rebuilt on every CalcMinMax call. Lookup returns the first match, so the list order
        /// decides which zone wins where rules overlap.
        /// </summary>
        private List<Zone> zones;

        private Chebychev2DParams cheb2D;

        private readonly CurveFit2DCoeffsEvaluator cfEvaluator;

        public DBLiquidWaterExtendedOperatingRanger(FluidParams fp, int fluidId, Chebychev2DParams cheb2D) : base(fp, fluidId)
        {
            // The nominal values are copied from fp once, here, and the zone lookup in CalcMinMax
            // uses these copies.
            pnom = fp.pnom;
            tnom = fp.tnom;
            this.cheb2D = cheb2D;
            cfEvaluator = new CurveFit2DCoeffsEvaluator();
        }

        /// <summary>
        /// Provides Tsat and Psat for the zone rules, the zone boxes and the range shrinking.
        /// </summary>
        private SteamWater97 steam97 = new SteamWater97();

        #region Zone stuff

        /// <summary>
        /// Pairs a box of pressure and temperature limits with a predicate. The predicate decides
        /// membership, and the box becomes the starting operating range. The box can be wider than
        /// the region the predicate accepts.
        /// </summary>
        private class Zone
        {
            public delegate bool ZoneRules(double p, double t);

            public string Id { get; set; }

            public ZoneRules Rule { get; set; }

            public double pmin;

            public double pmax;

            public double tmin;

            public double tmax;
            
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

        #endregion

        #region operating ranger limits adjusting

        /// <summary>
        /// The limit is compared with LessOrEqualD, so an uncertainty equal to 0.05 stops the loop.
        /// </summary>
        private const double MaxUncertainty = 0.05;

        /// <summary>
        /// Moves each limit 10% closer to nominal, e.g. pnom 100 and pmin 25 gives pmin = 100 -
        /// 0.9*75 = 32.5. Limits stay on their own side of nominal, so repeated calls converge on
        /// the nominal point without crossing it.
        /// </summary>
        private void AdjustOperatingRange()
        {
            double pdeltamin = pnom - pmin;
            double pdeltamax = pmax - pnom;
            double tdeltamin = tnom - tmin;
            double tdeltamax = tmax - tnom;

            // decrease operating range width by 10%
            pmin = pnom - 0.9*pdeltamin;
            pmax = pnom + 0.9*pdeltamax;
            tmin = tnom - 0.9*tdeltamin;

            // Below Psat(690), tmax is also capped just under saturation at pmax. The cap sits
            // 0.05% of the gap between Tsat(pmax) and tnom below Tsat(pmax), and the smaller of
            // the two candidates wins.
            if (pmax < Psat(690))
            {
                // asure that new tmax is less or equal Tsat(pmax) - 0.0005*(Tsat(pmax) - tnom)
                double newTmax = Tsat(pmax) - 0.0005*(Tsat(pmax) - tnom);
                tmax = Math.Min(tnom + 0.9*tdeltamax, newTmax);
            }
            else
                tmax = tnom + 0.9*tdeltamax;
            // Writes the narrowed members back before the caller rebuilds the fit from fp.
            SetFluidParamsMinMaxByMembers();
        }

        /// <summary>
        /// The uncertainty check runs before each shrink, so at most 20 shrinks happen. The fit
        /// built after the 20th shrink is kept without a further check.
        /// </summary>
        public void AdjustCurveFitUncertainty()
        {
            // The members set by CalcMinMax are written into fp first, because the fit below is
            // built from fp.
            SetFluidParamsMinMaxByMembers();

            RhoZCoeffs curveFit = new RhoZCoeffs();
            curveFit.genRho = ChebychevFactory.Create(fp, null, cheb2D, fp.densityRefEq);
            curveFit.genRho.GenerateCoefficients();

            int iterationsLimit = 20;
            int counter = iterationsLimit;
            while (counter-- > 0)
            {
                if (Calculator.LessOrEqualD(cfEvaluator.CalcMaxUncertainty(fp, curveFit), MaxUncertainty))
                    break;

                AdjustOperatingRange();

                curveFit.genRho = ChebychevFactory.Create(fp, null, cheb2D, fp.densityRefEq);
                curveFit.genRho.GenerateCoefficients();
            }
        }

        private double Tsat(double p)
        {
            return steam97.Tsat(p);
        }

        private double Psat(double t)
        {
            return steam97.Psat(t);
        }
        #endregion

        /// <summary>
        /// Order matters here: base defaults come first, then the zone box for the nominal point,
        /// then narrowing driven by uncertainty. Example: pnom 100, tnom 60 matches 1A (12 &lt; 100
        /// &lt; 6170, 34 ≤ 60 ≤ 80), so the range starts at p 12..6170, t 34..120 before narrowing.
        /// </summary>
        public override void CalcMinMax()
        {
            base.CalcMinMax();

            SetupEvaluationZoneTable();

            Zone zone = DetermineEvaluationZone(pnom, tnom);

            pmin = zone.pmin;
            pmax = zone.pmax;
            tmin = zone.tmin;
            tmax = zone.tmax;

            AdjustCurveFitUncertainty();
        }

        /// <summary>
        /// Throws FlowConfigurationNotValidException when no rule accepts the point, e.g. any p of
        /// 6170 or more, since every rule needs p below 6170.
        /// </summary>
        private Zone DetermineEvaluationZone(double p, double t)
        {
            foreach (Zone zone in zones)
                if (zone.Rule(p, t))
                    return zone;

            throw new FlowConfigurationNotValidException("p = " + p + " or t = " + t + " are not belong any zone");
        }

        public class ZoneId
        {
            public const string Zone1A = "1A";
            public const string Zone1B = "1B";
            public const string Zone1C = "1C";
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
        }

        #region Evaluation Zone Table

        /// <summary>
        /// Neighbouring rules differ in how strict their bounds are. For example, t = 80 falls in
        /// 1A while t just above 80 falls in 1B, and t = 34 is in 1A while t just below 34 is in
        /// 1C. Edits must keep each boundary on its intended side.
        /// </summary>
        private void SetupEvaluationZoneTable()
        {
            zones = new List<Zone>();
            
            Zone.ZoneRules rule1A = delegate(double p, double t)
            {
                return 12 < p && p < 6170 && Calculator.LessOrEqualD(34, t) && Calculator.LessOrEqualD(t, 80);
            };
            // Here the box is wider than the rule: 1A accepts t only up to 80 but starts the range
            // at tmax 120.
            zones.Add(new Zone(ZoneId.Zone1A, rule1A, 12, 6170, 34, 120));

            Zone.ZoneRules rule1B = delegate(double p, double t)
            {
                return 12 < p && p < 6170 && 80 < t && Calculator.LessOrEqualD(t, 180);
            };
            zones.Add(new Zone(ZoneId.Zone1B, rule1B, 12, 6170, 60, 212));

            Zone.ZoneRules rule1C = delegate(double p, double t)
            {
                return 12 < p && p < 6170 && Calculator.LessOrEqualD(32, t) && t < 34;
            };
            zones.Add(new Zone(ZoneId.Zone1C, rule1C, 12, 6170, 32, 60));

            Zone.ZoneRules rule2 = delegate(double p, double t)
            {
                return 12 < p && Calculator.LessOrEqualD(p, 50) && 180 < t && t < Tsat(50);
            };
            // The box's tmax uses Tsat at a pressure just under its pmax, e.g. Tsat(99) for pmax
            // 100, which puts tmax slightly below saturation at pmax.
            zones.Add(new Zone(ZoneId.Zone2, rule2, 12, 100, 100, Tsat(99)));

            Zone.ZoneRules rule3 = delegate(double p, double t)
            {
                return 50 < p && Calculator.LessOrEqualD(p, 150) && 180 < t && t < Tsat(150);
            };
            zones.Add(new Zone(ZoneId.Zone3, rule3, 25, 225, 150, Tsat(224)));

            Zone.ZoneRules rule4 = delegate(double p, double t)
            {
                return 150 < p && Calculator.LessOrEqualD(p, 350) && 180 < t && t < Tsat(350);
            };
            zones.Add(new Zone(ZoneId.Zone4, rule4, 100, 500, 175, Tsat(499)));

            Zone.ZoneRules rule5 = delegate(double p, double t)
            {
                return 350 < p && Calculator.LessOrEqualD(p, 800) && 180 < t && Calculator.LessOrEqualD(t, 400);
            };

            zones.Add(new Zone(ZoneId.Zone5, rule5, 300, 1000, 150, 410));

            Zone.ZoneRules rule6 = delegate(double p, double t)
            {
                return 800 < p && p < 6170 && 180 < t && Calculator.LessOrEqualD(t, 400);
            };
            zones.Add(new Zone(ZoneId.Zone6, rule6, 600, 6170, 165, 450));

            Zone.ZoneRules rule7 = delegate(double p, double t)
            {
                return 350 < p && Calculator.LessOrEqualD(p, 800) && 400 < t && t < Tsat(800);
            };
            zones.Add(new Zone(ZoneId.Zone7, rule7, 300, 1000, 300, Tsat(999)));

            Zone.ZoneRules rule8 = delegate(double p, double t)
            {
                return 800 < p && Calculator.LessOrEqualD(p, 1200) && 400 < t && t < Tsat(1200);
            };
            zones.Add(new Zone(ZoneId.Zone8, rule8, 750, 1300, 375, Tsat(1299)));

            Zone.ZoneRules rule9 = delegate(double p, double t)
            {
                return 1200 < p && p < 6170 && 400 < t && t < Tsat(1200);
            };
            zones.Add(new Zone(ZoneId.Zone9, rule9, 1100, 6170, 375, 575));

            Zone.ZoneRules rule10 = delegate(double p, double t)
            {
                // Zone 9 requires t < Tsat(1200) and zone 10 requires t > Tsat(1200), so a point
                // with p above 1200 and t exactly Tsat(1200) matches neither.
                return 1200 < p && p < 6170 && Tsat(1200) < t && t < 662;
            };
            zones.Add(new Zone(ZoneId.Zone10, rule10, 1100, 6170, 525, 662));

            Zone.ZoneRules rule11 = delegate(double p, double t)
            {
                return Psat(662) < p && p < 6170 && Calculator.LessOrEqualD(662, t) && Calculator.LessOrEqualD(t, 690);
            };
            zones.Add(new Zone(ZoneId.Zone11, rule11, 2200, 6170, 635, 690));

            Zone.ZoneRules rule12 = delegate(double p, double t)
            {
                return 0.5 < p && Calculator.LessOrEqualD(p, 12) && 32 < t && t < Tsat(12);
            };
            zones.Add(new Zone(ZoneId.Zone12, rule12, 0.5, 30, 32, Tsat(29)));
        }
        #endregion

        #region field validation

        /// <summary>
        /// Each call builds a new validator, so no validator state carries over between field
        /// checks.
        /// </summary>
        public override CheckRangeResult ValidatePNominal(FluidParams f)
        {
            return new DBLiquidWaterExtendedPnomValidator(f).Validate();
        }

        public override CheckRangeResult ValidateTNominal(FluidParams f)
        {
            return new DBLiquidWaterExtendedTnomValidator(f).Validate();
        }

        public CheckRangeResult ValidatePmin(FluidParams f)
        {
            return new DBLiquidWaterExtendedPminValidator(f).Validate();
        }

        public CheckRangeResult ValidatePmax(FluidParams f)
        {
            return new DBLiquidWaterExtendedPmaxValidator(f).Validate();
        }

        public CheckRangeResult ValidateTmin(FluidParams f)
        {
            return new DBLiquidWaterExtendedTminValidator(f).Validate();
        }

        public CheckRangeResult ValidateTmax(FluidParams f)
        {
            return new DBLiquidWaterExtendedTmaxValidator(f).Validate();
        }
        #endregion

        #region property input	validation

        public CheckRangeResult ValidatePprop(FluidParams f, double p)
        {
            return new DBLiquidWaterExtendedPpropValidator(f).ValidatePprop(p);
        }

        public CheckRangeResult ValidateTprop(FluidParams f, double t)
        {
            return new DBLiquidWaterExtendedTpropValidator(f).ValidateTprop(t);
        }

        public CheckRangeResult ValidatePpropTprop(FluidParams f, double p, double t)
        {
            return new DBLiquidWaterExtendedPpropTpropValidator(f).ValidatePpropTprop(p, t);
        }
        #endregion

        #region ValidatorForVersionBefore63

        /// <summary>
        /// The validator may first snap tnom just below the saturation limit; that value is copied
        /// into this ranger's tnom.
        /// </summary>
        public CheckRangeResult ValidateTnomForVersionBefore63(FluidParams f)
        {
            var validator = new DBLiquidWaterExtendedTnomValidator(f);
            CheckRangeResult ret = validator.ValidateForVersionBefore63();
            tnom = validator.tnom;
            return ret;
        }

        public CheckRangeResult ValidateTminForVersionBefore63(FluidParams f)
        {
            var validator = new DBLiquidWaterExtendedTminValidator(f);
            CheckRangeResult ret = validator.ValidateForVersionBefore63();
            tmin = validator.tmin;
            return ret;
        }

        public CheckRangeResult ValidateTmaxForVersionBefore63(FluidParams f)
        {
            var validator = new DBLiquidWaterExtendedTmaxValidator(f);
            CheckRangeResult ret = validator.ValidateForVersionBefore63();
            tmax = validator.tmax;
            return ret;
        }
        #endregion
    }
}
