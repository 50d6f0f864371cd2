/*
 * Annubar correction for DB gas. A temperature below the DBGasSaturationTemperature value at the
 * given pressure is raised to that value, but only while pressure is at most 0.975 of fluid.pcrit.
 * Above that limit, or when already at or above saturation, the temperature is returned unchanged.
 */
namespace Velledex.Common.ReferenceEquations
{
    public class AnnubarCorrectionDBGas : AnnubarCorrection
    {
        public AnnubarCorrectionDBGas(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe)
        {
            tSatRefEq = new DBGasSaturationTemperature(fluid, pe);
        }

        protected override double AdjustTemperatureForSteamOrDBGas(double press, double temp)
        {
            double tSaturated = tSatRefEq.Calculate(press);

            if ((temp < tSaturated) && (press / fluid.pcrit <= 0.975))
                return tSaturated;

            return temp;
        }
    }
}
