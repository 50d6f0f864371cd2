using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Square root of the saturated steam density against pressure.
    /// </summary>
    public class Chebychev1DDensitySaturatedSteamPreparer : Chebychev1DDensityPreparer
    {
        public Chebychev1DDensitySaturatedSteamPreparer(FluidParams fluid, PrimaryElementParams pe, Chebychev1DParams pars, ReferenceEquation refEq)
            : base(fluid, pe, pars, refEq, true)
        {
        }
    }
}
