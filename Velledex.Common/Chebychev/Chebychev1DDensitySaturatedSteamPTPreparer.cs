using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Square root of the saturated steam density against temperature.
    /// </summary>
    public class Chebychev1DDensitySaturatedSteamPTPreparer : Chebychev1DDensityPreparer
    {
        public Chebychev1DDensitySaturatedSteamPTPreparer(FluidParams fluid, PrimaryElementParams pe, Chebychev1DParams pars, ReferenceEquation refEq)
            : base(fluid, pe, pars, refEq)
        {
        }
    }
}
