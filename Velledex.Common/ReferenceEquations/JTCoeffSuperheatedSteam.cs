namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Joule-Thomson coefficient of superheated steam, deg.F per psi: (dT/dp) at constant
    /// enthalpy, -(dh/dp)/(dh/dT), from the IAPWS-IF97 enthalpy of the steam (SteamWater97Steam).
    /// The differences step down in pressure and up in temperature, away from the saturation
    /// line.
    /// </summary>
    public class JTCoeffSuperheatedSteam : JTCoeffBase
    {
        /// <summary>
        /// Relative steps of the pressure and of the absolute temperature.
        /// </summary>
        private const double Step = 1e-5;

        private readonly SteamWater97Steam steam = new SteamWater97Steam();

        public JTCoeffSuperheatedSteam(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        { }

        protected override double CalculateCd(double dp, double p, double t)
        {
            ReynoldsNumberFinder rnf = new ReynoldsNumberFinder(fluid, pe);
            rnf.CalcRe(dp, p, t);
            return rnf.cd;
        }

        public override double Calculate(double p, double t)
        {
            t = steam.SteamTemperature(p, t);
            double h = steam.CalcSteamEnthalpy(p, t);
            double dp = p * Step;
            double dt = (t + 459.67) * Step;
            double dhdp = (h - steam.CalcSteamEnthalpy(p - dp, t)) / dp;
            double dhdt = (steam.CalcSteamEnthalpy(p, t + dt) - h) / dt;
            result = -dhdp / dhdt;
            return result;
        }
    }
}
