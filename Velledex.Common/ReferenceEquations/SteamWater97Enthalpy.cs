namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Specific enthalpy of water and steam (IAPWS-IF97) in the region of the state: Calculate
    /// takes psia and deg.F and returns Btu/lbm.
    /// </summary>
    public class SteamWater97Enthalpy : ReferenceEquation
    {
        private readonly SteamWater97 steam = new SteamWater97();

        public SteamWater97Enthalpy(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        public override double Calculate(double p, double t)
        {
            result = steam.CalcSpecificEnthalpy(p, t);
            return result;
        }
    }
}
