/*
 * Annubar correction for saturated steam: the temperature adjustment ignores the supplied
 * temperature and always returns the SteamWater97Tsat saturation temperature at the given
 * pressure.
 */
namespace Velledex.Common.ReferenceEquations
{
    public class AnnubarCorrectionSaturatedSteam : AnnubarCorrection
    {
        public AnnubarCorrectionSaturatedSteam(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe)
        {
            tSatRefEq = new SteamWater97Tsat(fluid, pe);
        }

        protected override double AdjustTemperatureForSteamOrDBGas(double pressure, double temperature)
        {
            return tSatRefEq.Calculate(pressure);
        }
    }
}
