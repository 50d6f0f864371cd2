/*
 * Rescales a fluid's pressure and temperature ranges around their nominals by dIncrement. It
 * repeats until the curve fit's maximum uncertainty falls below the limit the flow app gives for
 * that fluid, or until 30 attempts have passed. Each attempt starts from the current range, so the
 * scaling compounds.
 */
using Velledex.EA.Entities;
using Refs = Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// This static class is used to increase fluid ranges to make fit better.
    /// </summary>
    public static class FluidRangeAdjuster
    {
        /// <summary>
        /// Adjust ranges to make fit better.
        /// </summary>
        /// <param name="flowApp">Link to the Flow app.</param>
        /// <param name="f">Fluid parameters to be modified.</param>
        /// <param name="dIncrement">An increment.</param>
        public static void AdjustRange(FlowApp3051SMVLogic flowApp, Fluid f, double dIncrement)
        {
            const int attemptsQty = 30;
            // The limit is read once. Each pass evaluates the fit before adjusting, so the 30th
            // adjustment is never evaluated here.
            double maxUncrt = flowApp.GetMaxUncertainty(f);

            for (int i = 0; i < attemptsQty; i++)
            {
                if (flowApp.EvaluateCurveFitUncertainty(f).MaxUncertainty < maxUncrt) break;
                
                // pressure nominal parameter for given fluid
                var dpMin = f.PressureRange.SystemNominal - f.PressureRange.SystemMinimum;
                // Distances come from the current range on each pass, so with dIncrement 1.1 a
                // lower distance of 20 becomes 22, then 24.2.
                var dpMax = f.PressureRange.SystemMaximum - f.PressureRange.SystemNominal;
                var dtMin = f.TemperatureRange.SystemNominal - f.TemperatureRange.SystemMinimum;
                var dtMax = f.TemperatureRange.SystemMaximum - f.TemperatureRange.SystemNominal;

                // IDs 36 and 94 keep the two ranges tied by the saturation curve. ID 36 rescales
                // pressure and takes temperatures from Tsat; ID 94 rescales temperature and takes
                // pressures from Psat.
                if (f.ID == 36 || f.ID == 94)
                    AdjustRangeSaturatedSteamPT(dpMin, dpMax, dtMin, dtMax, dIncrement, f);
                else
                {
                    AdjustPressure(f, dIncrement, dpMin, dpMax);
                    AdjustTemperature(f, dIncrement, dtMin, dtMax);
                }
            }
        }

        static void AdjustRangeSaturatedSteamPT(double dpMin, double dpMax, double dtMin,
            double dtMax, double dIncrement, Fluid f)
        {
            var srProp = new Refs.SteamWater97();

            // Saturated steam P:T
            if (f.ID == 36)
            {
                AdjustPressure(f, dIncrement, dpMin, dpMax);
                // Tmin & Tmax
                f.TemperatureRange.SystemMinimum = srProp.Tsat(f.PressureRange.SystemMinimum);
                f.TemperatureRange.SystemMaximum = srProp.Tsat(f.PressureRange.SystemMaximum);
            }
            // Steam-Water saturation
            else if (f.ID == 94)
            {
                AdjustTemperature(f, dIncrement, dtMin, dtMax);
                // Pmin & Pmax
                f.PressureRange.SystemMinimum = srProp.Psat(f.TemperatureRange.SystemMinimum);
                f.PressureRange.SystemMaximum = srProp.Psat(f.TemperatureRange.SystemMaximum);
            }
        }

        /// <summary>
        /// Places each bound at nominal minus or plus its old distance times dIncrement. Example:
        /// nominal 100, distances 20 and 50 and increment 1.1 give 78 and 155.
        /// </summary>
        static void AdjustTemperature(Fluid f, double dIncrement, double dtMin, double dtMax)
        {
            // Tmin & Tmax
            f.TemperatureRange.SystemMinimum = f.TemperatureRange.SystemNominal - dtMin * dIncrement;
            f.TemperatureRange.SystemMaximum = f.TemperatureRange.SystemNominal + dtMax * dIncrement;
        }

        /// <summary>
        /// Applies the same rule to pressure; the system nominal itself never moves.
        /// </summary>
        static void AdjustPressure(Fluid f, double dIncrement, double dpMin, double dpMax)
        {
            // Pmin & Pmax
            f.PressureRange.SystemMinimum = f.PressureRange.SystemNominal - dpMin * dIncrement;
            f.PressureRange.SystemMaximum = f.PressureRange.SystemNominal + dpMax * dIncrement;
        }
    }
}
