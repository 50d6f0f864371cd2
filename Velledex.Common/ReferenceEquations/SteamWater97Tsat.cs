namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Saturation temperature of water (IAPWS-IF97 region 4): Calculate takes psia and returns
    /// deg.F.
    /// </summary>
    public class SteamWater97Tsat : ReferenceEquation
    {
        private readonly SteamWater97 steam = new SteamWater97();

        public SteamWater97Tsat(FluidParams fluid) : base(fluid, null) { }

        public SteamWater97Tsat(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        public override double Calculate(double p)
        {
            result = steam.Tsat(p);
            return result;
        }
    }
}
