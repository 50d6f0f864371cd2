using Velledex.EA.Entities;

namespace Velledex.Common.ConfigLogic
{
    /// <summary>
    /// Fluid categories that the fluid converter treats on their own when it saves and loads the
    /// operating range: saturated steam tracked by pressure (temperature follows the pressure), water
    /// (its reference point follows the nominal one), the custom liquid (temperature alone), and the
    /// ISO 12213-3 pipeline gas (wider relative density range). No category of the flow repository is a
    /// cryogenic liquid; 0 matches none.
    /// </summary>
    public enum FluidCategories
    {
        AgaGrossPipeline = FluidCategory.Iso12213Sger,
        Steam = FluidCategory.SteamSaturatedPT,
        LNGLiquid = FluidCategory.CustomLiquidT,
        CryoLiquid = 0,
        Water = FluidCategory.Water
    }

    /// <summary>
    /// Fluid id of superheated steam.
    /// </summary>
    public enum SteamFluids
    {
        SHSteam = FluidIDConst.SuperheatedSteam
    }

    /// <summary>
    /// Fluid id of water.
    /// </summary>
    public enum PackagedFluids
    {
        Water = FluidIDConst.Water
    }
}
