/*
 * Defines the Chebychev equation types as an enum and an interface that pairs one of those types
 * with an integer count. The primary names are numbered 0 through 25 in declaration order. The
 * alias names that follow reuse those same values, so code can compare or switch on either
 * spelling interchangeably.
 */
namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Identifies which property or discharge-coefficient correlation a Chebychev setup prepares.
    /// </summary>
    public enum ChebychevPreparerType
    {
        /// <summary>
        /// Values are implicit, so Viscosity is 0 and each later name adds one; inserting a name
        /// mid-list renumbers every later member and the aliases that point at them.
        /// </summary>
        Viscosity,
        ViscosityCustomFluid,
        ViscositySaturatedSteam,
        Compressibility,
        CompressibilityDBGas,
        CompressibilitySteamSub2,
        CompressibilityCustomGas,
        CompressibilityAgaDcm,
        /// <summary>
        /// This member (value 8) and DischargeCoefficientCalibratedCd (value 20) are the only
        /// primary names with no alias below.
        /// </summary>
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
        EnthalpyNaturalGas,
        // Names the flow logic uses for the same equation types.
        visc_GaiaDtl = Viscosity,
        /// <summary>
        /// Because aliases share values with primary names, Enum.ToString on such a value may
        /// return either spelling.
        /// </summary>
        visc_CustomFluid = ViscosityCustomFluid,
        visc_SaturatedSteam = ViscositySaturatedSteam,
        comp_naturalGasAGA8Gcm = Compressibility,
        comp_gasDb = CompressibilityDBGas,
        comp_superheatedSteam = CompressibilitySteamSub2,
        comp_CustomGas = CompressibilityCustomGas,
        comp_naturalGasAGA8Dcm = CompressibilityAgaDcm,
        dens_nonWaterLiq = Density,
        dens_liqWater = DensityWater,
        Density_SaturatedSteamDifferentialT = DensitySaturatedSteam,
        Density_SaturatedSteamDifferentialP = DensitySaturatedSteamPT,
        dens_CustomLiquidT = DensityCustomFluid,
        cd_gasDbAir = DischargeCoefficient,
        cd_gasDb = DischargeCoefficientDBGas,
        cd_saturatedSteamDifferentialT = DischargeCoefficientSaturatedSteam,
        cd_saturatedSteamDifferentialP = DischargeCoefficientSaturatedSteamPT,
        cd_superheatedSteam = DischargeCoefficientSuperheatedSteam,
        cd_waterSteamDifferentialT = DischargeCoefficientWater,
        ent_superheatedSteam = EnthalpySteamSub2,
        ent_saturatedSteamDifferentialT = EnthalpySaturatedSteam,
        ent_saturatedSteamDifferentialP = EnthalpySaturatedSteamPT,
        ent_water = EnthalpyWater,
        /// <summary>
        /// A name added after this line without an explicit value takes this member's value plus
        /// one, so it would be 26.
        /// </summary>
        ent_gasDryBasis = EnthalpyNaturalGas
    }

    /// <summary>
    /// Parameters that tie a Chebychev correlation to its equation type.
    /// </summary>
    public interface IChebychevParams
    {
        /// <summary>
        /// Assigning a primary name or its alias here stores the same value.
        /// </summary>
        ChebychevPreparerType EqType { get; set; }
        int NT { get; set; }
    }
}
