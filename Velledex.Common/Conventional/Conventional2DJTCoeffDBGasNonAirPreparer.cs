using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Conventional
{
    /// <summary>
    /// Joule-Thomson fit of a databank gas other than air; below 97.5% of the critical pressure,
    /// grid temperatures under the saturation temperature are evaluated at it.
    /// </summary>
    public class Conventional2DJTCoeffDBGasNonAirPreparer : Conventional2DJTCoeffPreparer
    {
        public Conventional2DJTCoeffDBGasNonAirPreparer(FluidParams fluid, PrimaryElementParams pe, Conventional2DParams pars, ReferenceEquation refEq)
            : base(fluid, pe, pars, refEq)
        {
        }

        protected override double Value(double pressure, double temperature)
        {
            if (pressure / fluid.pcrit <= 0.975)
            {
                temperature = System.Math.Max(temperature, new DBGasSaturationTemperature(fluid, pe).Calculate(pressure));
            }
            return base.Value(pressure, temperature);
        }
    }
}
