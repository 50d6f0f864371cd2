namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Specific enthalpy of saturated steam (IAPWS-IF97) tracked by temperature: Calculate takes
    /// deg.F (after a pressure, which the saturated vapour does not need) and returns Btu/lbm.
    /// </summary>
    public class SteamWater97EnthalpySaturatedSteamPT : ReferenceEquation
    {
        private readonly SteamWater97Steam steam = new SteamWater97Steam();

        public SteamWater97EnthalpySaturatedSteamPT(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        public override double Calculate(double t)
        {
            result = steam.CalcSteamEnthalpy(steam.Psat(t), t);
            return result;
        }

        public override double Calculate(double p, double t)
        {
            return Calculate(t);
        }
    }
}
