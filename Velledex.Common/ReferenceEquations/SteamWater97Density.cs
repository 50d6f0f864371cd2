namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Density of water and steam (IAPWS-IF97) in the region of the state: Calculate takes psia
    /// and deg.F and returns lbm/ft3.
    /// </summary>
    public class SteamWater97Density : ReferenceEquation
    {
        private readonly SteamWater97 steam = new SteamWater97();

        public SteamWater97Density(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        public override double Calculate(double p, double t)
        {
            result = steam.CalcDensity(p, t);
            return result;
        }
    }
}
