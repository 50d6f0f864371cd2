using Velledex.EA.Entities;
using Velledex.Common;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// SaturatedSteamPTOperatingRanger class determines minimum and maximum values of temperatures and 
    /// pressures, based on fluid parameters for near saturated steam.
    /// </summary>
    public class SaturatedSteamPTOperatingRanger : OperatingRanger, ICheckableRange
    {
        private const double UTL = 662.0;   // temperature upper limit (destruction temperature is 705)
        private const double LPL = 14.696;  // pressure lower limit 14.696 psia

        public SaturatedSteamPTOperatingRanger(FluidParams fp, int fluidId)
            : base(fp, fluidId)
        { }

        /// <summary>
        /// Determine minimum, maximum and nominal values
        /// </summary>
        public override void CalcMinMax()
        {
            // reset old values
            tnom = fp.tnom;
            SteamWater97 pressure = new SteamWater97();
            // Nominal pressure is derived from the nominal temperature, not taken from the input.
            pnom = pressure.Psat(fp.tnom);
            // determine minimum and maximum temperature
            tmin = tnom - 75;
            // This is a window of 75 either side of nominal; for example, tnom=300 gives 225 to
            // 375 before clamping.
            tmax = tnom + 75;

            SteamWater97Tsat tempPressure = new SteamWater97Tsat(fp);
            // check low limit
            double tLowLimit = tempPressure.Calculate(LPL);
            // The lowest allowed temperature is the saturation temperature at 14.696 psia.
            if (tmin < tLowLimit) tmin = tLowLimit;

            // check upper limit
            if (tmax > UTL) tmax = UTL;

            // tmin , tnom and tmax should be inside of the working interval
            if (tmin >= tmax || tmin >= tnom || tmax <= tnom) retCodes.Add(ReturnCode.TnomIsNotAppropriate);

            // receive min/max pressure
            pmin = pressure.Psat(tmin);
            // Pressures come from the clamped temperatures, so these follow the clamping. With
            // tnom above 587, tmax becomes 662.
            pmax = pressure.Psat(tmax);

            base.CalcMinMax();
        }

        /// <summary>
        /// Determine whether the temperature is correct ant calc limitation
        /// </summary>
        public override CheckRangeResult ValidateTNominal(FluidParams f)
        {
            // This stores the checked nominal in the field as a side effect.
            tnom = f.tnom;
            SteamWater97Tsat tempPressure = new SteamWater97Tsat(f);
            // check low limit
            double tLowLimit = tempPressure.Calculate(LPL);

            CheckRangeResult cr = new CheckRangeResult();

            // The suggested range is always the full limits, and a nominal on either limit is
            // flagged.
            cr.Tmin = tLowLimit;
            cr.Tmax = UTL;

            // check minimum limit
            if ((float)tnom <= (float)tLowLimit)
                cr.DeltaTmin = 1;
            // check upper limit
            if ((float)tnom >= (float)UTL)
                cr.DeltaTmax = 1;

            return cr;
        }

        #region ICheckableRange Members

        /// <summary>
        /// Always returns true. The range is recomputed on every call.
        /// </summary>
        public bool GetTemperatureRange(out double tMin, out double tMax)
        {
            // on default we calculate these values (for P,h flow model)
            this.CalcMinMax();

            tMin = tmin;
            tMax = tmax;

            return true;
        }

        #endregion

        /// <summary>
        /// Determines whether the minimum/maximum temperature pair is correct:
        /// @li temperature nominal is inside of working range
        /// </summary>
        /// <param name="f">FluidParams</param>
        public CheckRangeResult ValidateRange(FluidParams f)
        {
            base.CalcMinMax();

            CheckRangeResult cr = new CheckRangeResult();

            SteamWater97Tsat refEq = new SteamWater97Tsat(fp);
            // check low limit
            double tLowLimit = refEq.Calculate(LPL);

            if ((float)f.tmin < (float)tLowLimit || (float)f.tmin >= (float)f.tnom)
            {
                cr.DeltaTmin = 1;
                cr.Tmin = tLowLimit;
                cr.Tmax = f.tnom;
            }
            // Both checks can fire, and this one then overwrites the suggested Tmin/Tmax.
            if ((float)f.tmax > UTL || (float)f.tmax <= (float)f.tnom)
            {
                cr.DeltaTmax = 1;
                cr.Tmin = f.tnom;
                cr.Tmax = UTL;
            }

            // Pressures are updated only for a fully valid pair; otherwise the earlier values
            // stay.
            if (cr.DeltaTmin != 1 && cr.DeltaTmax != 1)
            {
                SteamWater97 pressure = new SteamWater97();
                pmin = pressure.Psat(f.tmin);
                pmax = pressure.Psat(f.tmax);
            }

            return cr;
        }
    }
}
