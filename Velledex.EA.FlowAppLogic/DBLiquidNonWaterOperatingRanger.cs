/*
 * Chooses and checks temperature ranges for liquids described by DIPPR density and viscosity
 * coefficients. The usable window is the overlap of both coefficient ranges; it is recomputed on
 * each property read and is not rounded. CalcMinMax places the range rangeStep either side of tnom
 * within that window and uses fixed pressures. ValidateTNominal flags a nominal on or outside the
 * window, and ValidateRange reports the first bad bound.
 */
using System;
using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
    public class DBLiquidNonWaterOperatingRanger : OperatingRanger, ICheckableRange
    {
        double tMaxRho;
        double tMinRho;
        double tMaxMu;
        double tMinMu;

        const double rangeStep = 50;
        const double acetyleneTmax = 85;
        const double carbonDioxideTmax = 77;

        public DBLiquidNonWaterOperatingRanger(Common.FluidParams fp, int fluidId)
            : base(fp, fluidId)
        {
            var props = fp.liqDensityCoeffs;
            this.tMaxRho = props.MaxT;
            this.tMinRho = props.MinT;

            props = fp.liqViscosityCoeffs;
            this.tMaxMu = props.MaxT;
            this.tMinMu = props.MinT;
        }

        public override CheckRangeResult ValidateTNominal(Common.FluidParams f)
        {
            var check = new CheckRangeResult();
            if (f.tnom.ToFloat() <= this.TMinDIPPR.ToFloat())
            {
                check.DeltaTmin = 1.0;
            }

            if (f.tnom.ToFloat() >= this.TMaxDIPPR.ToFloat())
            {
                check.DeltaTmax = 1.0;
            }

            check.Tmin = this.TMinDIPPR;
            check.Tmax = this.TMaxDIPPR;
            return check;
        }

        public CheckRangeResult ValidateRange(Common.FluidParams f)
        {
            var check = new CheckRangeResult();

            // tmin is checked first, so when both bounds are bad only tmin is reported, with the
            // allowed interval running from the window minimum to tnom.
            if (f.tmin.ToFloat() < TMinDIPPR.ToFloat() || f.tmin.ToFloat() >= f.tnom.ToFloat())
            {
                check.DeltaTmin = 1.0;
                check.Tmin = TMinDIPPR;
                check.Tmax = f.tnom;
            }
            else if (f.tmax.ToFloat() > TMaxDIPPR.ToFloat() || f.tmax.ToFloat() <= f.tnom.ToFloat())
            {
                check.DeltaTmax = 1.0;
                check.Tmin = f.tnom;
                check.Tmax = TMaxDIPPR;
            }

            return check;
        }

        public override void CalcMinMax()
        {
            base.CalcMinMax();

            // A tnom on either window bound is accepted here but flagged by ValidateTNominal.
            // Example: tnom 100 with window -50..120 gives tmin 50 and tmax 120; pressures are
            // fixed at 0.5..6170 with nominal 14.696.
            if (fp.tnom >= this.TMinDIPPR && fp.tnom <= this.TMaxDIPPR)
            {
                tmin = Math.Max(fp.tnom - rangeStep, TMinDIPPR);
                tmax = Math.Min(fp.tnom + rangeStep, TMaxDIPPR);
                tnom = fp.tnom;
                pmin = 0.5;
                pmax = 6170;
                pnom = 14.696;
            }
            else
            {
                this.retCodes.Add(OperatingRanger.ReturnCode.TnomNotInTheLiquidPhase);
            }
        }

        private double TMaxDIPPR 
        {
            get
            {
                return Math.Min(tMaxRho, tMaxMu);
            }
        }

        private double TMinDIPPR 
        {
            get
            {
                return Math.Max(tMinRho, tMinMu);
            }
        }

        /// <summary>
        /// Always returns true with the window itself; the nominals are not consulted.
        /// </summary>
        public bool GetTemperatureRange(out double tMin, out double tMax)
        {
            tMin = TMinDIPPR;
            tMax = TMaxDIPPR;
            return true;
        }
    }
}
