using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Fluid IDs of the flow repository that the database gas block treats apart. Seawater and
    /// liquid carbon dioxide are not in the repository; their values match no fluid there.
    /// </summary>
    public enum EnumFluid
    {
        // The ideal gas, given by its specific gravity to air: the block's ideal gas parameter.
        Air = FluidIDConst.IdealGas,
        CarbonDioxide = FluidIDConst.CarbonDioxide,
        Water = FluidIDConst.Water,
        Seawater = -2,
        CarbonDioxideLiquid = -3
    }
}
