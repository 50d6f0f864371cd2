/*
 * Picks the data preparer for a Chebychev fit from the equation type in the parameters and wraps
 * it in a 1D or 2D coefficient generator. That generator samples through the preparer later, when
 * GenerateCoefficients is called, so nothing is sampled or fitted here. The reference equation is
 * looked up by refEqName only for the types whose preparer takes one; the calibrated Cd, custom
 * fluid and custom gas types are built without it.
 */
using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Builds the coefficient generator, with the data preparer for the equation type and the
    /// reference equation named by refEqName.
    /// </summary>
    public static class ChebychevFactory
    {
        /// <summary>
        /// One-argument fit; this overload is chosen because the parameters are Chebychev1DParams.
        /// </summary>
        public static Chebychev1DCoefGenerator Create(FluidParams fluid, PrimaryElementParams pe, Chebychev1DParams pars, string refEqName)
        {
            Chebychev1DDataPreparer preparer;
            // The three types handled here are matched before any reference equation is created,
            // so for them refEqName is never resolved.
            switch (pars.EqType)
            {
                case ChebychevPreparerType.DischargeCoefficientCalibratedCd:
                    preparer = new Chebychev1DCalibratedCdPreparer(fluid, pe, pars);
                    break;
                case ChebychevPreparerType.ViscosityCustomFluid:
                    // Viscosity and density of the custom fluid share one preparer; its last
                    // argument is false for viscosity and true for density.
                    preparer = new Chebychev1DCustomFluidPreparer(fluid, pe, pars, false);
                    break;
                case ChebychevPreparerType.DensityCustomFluid:
                    preparer = new Chebychev1DCustomFluidPreparer(fluid, pe, pars, true);
                    break;
                default:
                    // Every other type resolves refEqName first and hands the equation to
                    // Create1DPreparer.
                    preparer = Create1DPreparer(fluid, pe, pars, ReferenceEquationFactoryHelper.Create(fluid, pe, refEqName));
                    break;
            }
            return new Chebychev1DCoefGenerator(preparer);
        }

        public static Chebychev2DCoefGenerator Create(FluidParams fluid, PrimaryElementParams pe, Chebychev2DParams pars, string refEqName)
        {
            // The custom gas returns early, before refEqName is resolved, so no reference equation
            // is built for it.
            if (pars.EqType == ChebychevPreparerType.CompressibilityCustomGas)
            {
                return new Chebychev2DCoefGenerator(new Chebychev2DCustomGasPreparer(fluid, pe, pars));
            }
            ReferenceEquation refEq = ReferenceEquationFactoryHelper.Create(fluid, pe, refEqName);
            Chebychev2DDataPreparer preparer;
            switch (pars.EqType)
            {
                case ChebychevPreparerType.CompressibilityDBGas:
                    preparer = new Chebychev2DCompressibilityDBGasPreparer(fluid, pe, pars, refEq);
                    break;
                case ChebychevPreparerType.CompressibilitySteamSub2:
                    preparer = new Chebychev2DCompressibilitySteamSub2Preparer(fluid, pe, pars, refEq);
                    break;
                case ChebychevPreparerType.DensityWater:
                    preparer = new Chebychev2DDensityWaterPreparer(fluid, pe, pars, refEq);
                    break;
                case ChebychevPreparerType.CompressibilityAgaDcmWithWaterVapor:
                    preparer = new Chebychev2DCompressibilityAgaDcmWithWaterVaporPreparer(fluid, pe, pars, refEq);
                    break;
                case ChebychevPreparerType.Compressibility:
                case ChebychevPreparerType.CompressibilityAgaDcm:
                    // These two types are decided by the runtime type of the resolved equation,
                    // not by EqType alone. An AgaDcmWithWaterVapor equation gets the water vapor
                    // preparer, the same one CompressibilityAgaDcmWithWaterVapor selects directly,
                    // and any other equation gets the plain compressibility preparer.
                    preparer = refEq is AgaDcmWithWaterVapor
                        ? new Chebychev2DCompressibilityAgaDcmWithWaterVaporPreparer(fluid, pe, pars, refEq)
                        : new Chebychev2DCompressibilityPreparer(fluid, pe, pars, refEq);
                    break;
                default:
                    // Types without their own case sample the reference equation through the base
                    // 2D preparer.
                    preparer = new Chebychev2DDataPreparer(fluid, pe, pars, refEq);
                    break;
            }
            return new Chebychev2DCoefGenerator(preparer);
        }

        private static Chebychev1DDataPreparer Create1DPreparer(FluidParams fluid, PrimaryElementParams pe, Chebychev1DParams pars, ReferenceEquation refEq)
        {
            // Maps the remaining 1D types to a preparer; all six discharge coefficient types share
            // the Cd preparer.
            switch (pars.EqType)
            {
                case ChebychevPreparerType.Density:
                    return new Chebychev1DDensityPreparer(fluid, pe, pars, refEq);
                case ChebychevPreparerType.DensitySaturatedSteam:
                    return new Chebychev1DDensitySaturatedSteamPreparer(fluid, pe, pars, refEq);
                case ChebychevPreparerType.DensitySaturatedSteamPT:
                    return new Chebychev1DDensitySaturatedSteamPTPreparer(fluid, pe, pars, refEq);
                case ChebychevPreparerType.DischargeCoefficient:
                case ChebychevPreparerType.DischargeCoefficientDBGas:
                case ChebychevPreparerType.DischargeCoefficientSaturatedSteam:
                case ChebychevPreparerType.DischargeCoefficientSaturatedSteamPT:
                case ChebychevPreparerType.DischargeCoefficientSuperheatedSteam:
                case ChebychevPreparerType.DischargeCoefficientWater:
                    return new Chebychev1DCdPreparer(fluid, pe, pars, refEq);
                case ChebychevPreparerType.EnthalpySaturatedSteam:
                    // Enthalpy of saturated steam uses the base preparer with its extra argument
                    // set to true; every unlisted type gets the base preparer without it.
                    return new Chebychev1DDataPreparer(fluid, pe, pars, refEq, true);
                default:
                    return new Chebychev1DDataPreparer(fluid, pe, pars, refEq);
            }
        }
    }
}
