using Velledex.EA.Entities;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Fluid ids of the gross-method natural gases that the AgaGcm rules check.
    /// </summary>
    public enum PulseFluidTypes
    {
        /// <summary>
        /// AGA 8 gross method 1 (heating value, relative density, CO2).
        /// </summary>
        GcmMedSat = FluidIDConst.AGA8GrossMethod1,

        /// <summary>
        /// AGA 8 gross method 2 (relative density, N2, CO2).
        /// </summary>
        Gcm2 = FluidIDConst.AGA8GrossMethod2,

        /// <summary>
        /// ISO 12213-3 physical properties; its heating value limits are given in MJ/m3.
        /// </summary>
        GcmHighSat = FluidIDConst.ISOPhysicalProperties
    }
}
