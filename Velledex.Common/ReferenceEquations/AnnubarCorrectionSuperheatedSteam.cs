/*
 * Annubar correction for superheated steam. A temperature below the SteamWater97Tsat saturation
 * value at the given pressure is raised to that value. Any temperature at or above it is returned
 * unchanged, with no pressure limit.
 */
namespace Velledex.Common.ReferenceEquations
{
    public class AnnubarCorrectionSuperheatedSteam : AnnubarCorrection
    {
        public AnnubarCorrectionSuperheatedSteam(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe)
        {
            tSatRefEq = new SteamWater97Tsat(fluid, pe);
        }

        protected override double AdjustTemperatureForSteamOrDBGas(double pressure, double temperature)
        {
            double tSaturated = tSatRefEq.Calculate(pressure);

            if (temperature < tSaturated)
                return tSaturated;

            return temperature;
        }
    }
}
