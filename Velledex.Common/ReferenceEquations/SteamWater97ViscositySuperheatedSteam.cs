namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Viscosity of superheated steam (IAPWS 2008 with the IAPWS-IF97 density): Calculate takes
    /// deg.F and returns cP at the nominal pressure, or, under the steam's lower temperature bound
    /// there, of the saturated vapour at that temperature.
    /// </summary>
    public class SteamWater97ViscositySuperheatedSteam : SteamWater97ViscositySaturatedSteam
    {
        public SteamWater97ViscositySuperheatedSteam(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        public override double Calculate(double t)
        {
            if (t < steam.TlowerBound(fluid.pnom))
            {
                return base.Calculate(t);
            }
            return Calculate(t, steam.CalcSteamDensity(fluid.pnom, t));
        }
    }
}
