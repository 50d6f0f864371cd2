namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Density of saturated steam (IAPWS-IF97) tracked by pressure: Calculate takes psia and
    /// returns the saturated vapour's lbm/ft3.
    /// </summary>
    public class SteamWater97DensitySaturatedSteam : ReferenceEquation
    {
        private readonly SteamWater97Steam steam = new SteamWater97Steam();

        public SteamWater97DensitySaturatedSteam(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        public override double Calculate(double p)
        {
            result = steam.CalcSteamDensity(p, steam.Tsat(p));
            return result;
        }
    }
}
