namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Density of saturated steam (IAPWS-IF97) tracked by temperature: Calculate takes deg.F and
    /// returns the saturated vapour's lbm/ft3.
    /// </summary>
    public class SteamWater97DensitySaturatedSteamPT : ReferenceEquation
    {
        private readonly SteamWater97Steam steam = new SteamWater97Steam();

        public SteamWater97DensitySaturatedSteamPT(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        public override double Calculate(double t)
        {
            result = steam.CalcSteamDensity(steam.Psat(t), t);
            return result;
        }
    }
}
