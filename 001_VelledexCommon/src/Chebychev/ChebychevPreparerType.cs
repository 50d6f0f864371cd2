namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Identifies which property or discharge-coefficient correlation a Chebychev setup prepares.
    /// </summary>
    public enum ChebychevPreparerType
    {
        Viscosity,
        ViscosityCustomFluid,
        ViscositySaturatedSteam,
        Compressibility,
        CompressibilityDBGas,
        CompressibilitySteamSub2,
        CompressibilityCustomGas,
        CompressibilityAgaDcm,
        CompressibilityAgaDcmWithWaterVapor,
        Density,
        DensityWater,
        DensitySaturatedSteam,
        DensitySaturatedSteamPT,
        DensityCustomFluid,
        DischargeCoefficient,
        DischargeCoefficientDBGas,
        DischargeCoefficientSaturatedSteam,
        DischargeCoefficientSaturatedSteamPT,
        DischargeCoefficientSuperheatedSteam,
        DischargeCoefficientWater,
        DischargeCoefficientCalibratedCd,
        EnthalpySteamSub2,
        EnthalpySaturatedSteam,
        EnthalpySaturatedSteamPT,
        EnthalpyWater,
        EnthalpyNaturalGas
    }

    /// <summary>
    /// Parameters that tie a Chebychev correlation to its equation type.
    /// </summary>
    public interface IChebychevParams
    {
        ChebychevPreparerType EqType { get; set; }
        int NT { get; set; }
    }
}
