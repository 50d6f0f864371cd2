using Velledex.Common;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// Interface for evaluating curve fits.
    /// </summary>
    public interface ICurveFitCoeffsEvaluator
    {
        /// <summary>
        /// Calculates the max uncertainty for the specified FluidParams object.
        /// </summary>
        double CalcMaxUncertainty(FluidParams fp, RhoZCoeffs gen);

        /// <summary>
        /// Narrows the range of the FluidParams.
        /// </summary>
        void NarrowRange(FluidParams fp);
    }
}
