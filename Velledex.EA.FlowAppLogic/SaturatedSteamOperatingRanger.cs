using System;
using System.Linq;

using Velledex.EA.Entities;
using Velledex.Common;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// SaturatedSteamOperatingRanger class determines minimum and maximum values of temperatures and 
    /// pressures, based on fluid parameters for near saturated steam.
    /// </summary>
    public class SaturatedSteamOperatingRanger : OperatingRanger, ICheckableRange
    {
        private const double UPL = 2398.0; // pressure upper limit 2398 psia
        private const double LPL = 5.0;    // pressure lower limit 5 psia

        public SaturatedSteamOperatingRanger(FluidParams fp, int fluidId)
            : base(fp, fluidId)
        { }

        /// <summary>
        /// Determine minimum, maximum and nominal values
        /// </summary>
        public override void CalcMinMax()
        {
            base.CalcMinMax();

            // nominal pressure
            pnom = fp.pnom;

            // check that pressure is inside of the working interval
            if (fp.pnom > UPL || fp.pnom < LPL)
            {
                // An out-of-range nominal is reported and the full limits are offered; the
                // temperatures are left as they were.
                retCodes.Add(ReturnCode.PnomIsNotForSaturatedSteam);
                pmin = LPL;
                pmax = UPL;
                return;
            }

            // The window sits below and above nominal and is truncated down to a multiple of 5.
            // For example, pnom=100 gives 53.6, cut to 50, and 152.7, cut to 150.
            pmin = 3.62506 + 0.5 * fp.pnom;
            pmin = (int)(pmin / 5.0) * 5; // round it to multiple of 5

            pmax = 2.72228 + 1.5 * fp.pnom;
            pmax = (int)(pmax / 5.0) * 5; // round it to multiple of 5

            // Clamping comes after rounding. For example, pnom=2398 gives pmax 3595, which is
            // clamped to 2398.
            pmin = Math.Max(pmin, LPL);
            pmax = Math.Min(pmax, UPL);

            // we need to calc minimum and maximum temperatures
            SteamWater97Tsat refEq = new SteamWater97Tsat(fp);
            // Saturation temperatures must come from the clamped pressures, so this step follows
            // the clamping.
            tmin = refEq.Calculate(pmin);
            tmax = refEq.Calculate(pmax);
            tnom = refEq.Calculate(pnom);
        }

        /// <summary>
        /// Determines whether the nominal pressure inside of the working interval
        /// </summary>
        /// <param name="f">FluidParams</param>
        public override CheckRangeResult ValidatePNominal(FluidParams f)
        {
            CheckRangeResult cr = new CheckRangeResult();

            cr.Pmin = LPL;
            cr.Pmax = UPL;

            // A nominal exactly on a limit is flagged too. The suggested range is always the full
            // limits.
            if ((float)f.pnom <= LPL) cr.DeltaPmin = 1;
            else if ((float)f.pnom >= UPL) cr.DeltaPmax = 1;

            return cr;
        }

        #region ICheckableRange Members

        /// <summary>
        /// Always returns true. The range is recomputed on every call, overwriting the stored
        /// values.
        /// </summary>
        public bool GetPressureRange(out double pMin, out double pMax)
        {
            // on default we calculate these values (for P,h flow model)
            this.CalcMinMax();

            pMin = pmin;
            pMax = pmax;

            return true;
        }

        #endregion

        /// <summary>
        /// Determines whether the minimum/maximum pressure pair is correct:
        /// @li pressure nominal is inside of working range
        /// </summary>
        /// <param name="f">FluidParams</param>
        public CheckRangeResult ValidateRange(FluidParams f)
        {
            base.CalcMinMax();

            CheckRangeResult cr = new CheckRangeResult();

            if ((float)f.pmin < LPL || (float)f.pmin >= (float)f.pnom)
            {
                cr.DeltaPmin = 1;
                cr.Pmin = LPL;
                cr.Pmax = f.pnom;
            }
            // Both checks can fire, and this one then overwrites the suggested Pmin/Pmax.
            if ((float)f.pmax > UPL || (float)f.pmax <= (float)f.pnom)
            {
                cr.DeltaPmax = 1;
                cr.Pmin = f.pnom;
                cr.Pmax = UPL;
            }

            // Temperatures are updated only for a fully valid pair; otherwise the earlier values
            // stay.
            if (cr.DeltaPmin != 1 && cr.DeltaPmax != 1)
            {
                SteamWater97Tsat refEq;
                // calculate temperature range
                refEq = new SteamWater97Tsat(f);
                tmin = refEq.Calculate(f.pmin);
                tmax = refEq.Calculate(f.pmax);
            }

            return cr;
        }
    }
}
