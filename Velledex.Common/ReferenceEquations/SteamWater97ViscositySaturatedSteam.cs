namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Viscosity of saturated steam (IAPWS 2008 with the IAPWS-IF97 density): Calculate takes
    /// deg.F and returns the saturated vapour's cP.
    /// </summary>
    public class SteamWater97ViscositySaturatedSteam : SteamWater97ViscosityBase
    {
        protected readonly SteamWater97Steam steam = new SteamWater97Steam();

        public SteamWater97ViscositySaturatedSteam(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        public override double Calculate(double t)
        {
            return Calculate(t, steam.CalcSteamDensity(steam.Psat(t), t));
        }
    }
}
