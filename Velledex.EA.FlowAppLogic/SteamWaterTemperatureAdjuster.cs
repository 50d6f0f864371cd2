/*
 * Clamps a temperature to a pressure-dependent limit taken from SteamWater97. For superheated
 * steam, t is raised to TlowerBound(p) when it is below it. For water, t is lowered to
 * TupperBound(p) when it is above it. Values already inside pass through unchanged.
 */
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
    public class SteamWaterTemperatureAdjuster
    {
        private readonly SteamWater97 steamWaterHelper;

        public SteamWaterTemperatureAdjuster(SteamWater97 steamWaterHelper)
        {
            this.steamWaterHelper = steamWaterHelper;
        }

        public double AdjustTemperatureForSuperheatedSteam(double p, double t)
        {
            var lowerBound = steamWaterHelper.TlowerBound(p);
            return t < lowerBound ? lowerBound : t;
        }

        public double AdjustTemperatureForWater(double p, double t)
        {
            var upperBound = steamWaterHelper.TupperBound(p);
            return t > upperBound ? upperBound : t;
        }
    }
}
