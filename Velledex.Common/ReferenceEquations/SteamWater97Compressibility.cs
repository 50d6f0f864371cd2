namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Compressibility factor of steam (IAPWS-IF97): Calculate takes psia and deg.F and returns
    /// Z = 144*p*M/(1545.35*rho*T) of the steam there (SteamWater97Steam), so that the density
    /// that the flow logic forms from Z is the steam's.
    /// </summary>
    public class SteamWater97Compressibility : ReferenceEquation
    {
        private readonly SteamWater97Steam steam = new SteamWater97Steam();

        public SteamWater97Compressibility(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        public override double Calculate(double p, double t)
        {
            result = CompressibilityFromDensity.Calculate(p, steam.SteamTemperature(p, t), steam.CalcSteamDensity(p, t), fluid.mweight);
            return result;
        }
    }
}
