namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Specific enthalpy of superheated steam (IAPWS-IF97): Calculate takes psia and deg.F and
    /// returns Btu/lbm of the steam there (SteamWater97Steam), also where the fit's grid reaches
    /// under the saturation temperature.
    /// </summary>
    public class SteamWater97EnthalpySuperheatedSteam : ReferenceEquation
    {
        private readonly SteamWater97Steam steam = new SteamWater97Steam();

        public SteamWater97EnthalpySuperheatedSteam(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        public override double Calculate(double p, double t)
        {
            result = steam.CalcSteamEnthalpy(p, t);
            return result;
        }
    }
}
