using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Conventional
{
    /// <summary>
    /// Joule-Thomson fit of superheated steam; grid temperatures under the steam's lower bound
    /// at a pressure are evaluated at that bound.
    /// </summary>
    public class Conventional2DJTCoeffSuperheatedSteamPreparer : Conventional2DJTCoeffPreparer
    {
        private readonly SteamWater97 steam = new SteamWater97();

        public Conventional2DJTCoeffSuperheatedSteamPreparer(FluidParams fluid, PrimaryElementParams pe, Conventional2DParams pars, ReferenceEquation refEq)
            : base(fluid, pe, pars, refEq)
        {
        }

        protected override double Value(double pressure, double temperature)
        {
            return base.Value(pressure, System.Math.Max(temperature, steam.TlowerBound(pressure)));
        }
    }
}
