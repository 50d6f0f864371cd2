namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Specific enthalpy of saturated steam (IAPWS-IF97) tracked by pressure: Calculate takes
    /// psia (and a temperature, which the saturated vapour does not need) and returns Btu/lbm.
    /// </summary>
    public class SteamWater97EnthalpySaturatedSteam : ReferenceEquation
    {
        private readonly SteamWater97Steam steam = new SteamWater97Steam();

        public SteamWater97EnthalpySaturatedSteam(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        public override double Calculate(double p)
        {
            result = steam.CalcSteamEnthalpy(p, steam.Tsat(p));
            return result;
        }

        public override double Calculate(double p, double t)
        {
            return Calculate(p);
        }
    }
}
