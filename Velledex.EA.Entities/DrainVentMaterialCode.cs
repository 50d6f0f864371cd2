namespace Velledex.EA.Entities
{
    /// <summary>
    /// Material of the drain and vent valves.
    /// </summary>
    public enum DrainVentMaterialCode : byte
    {
        /// <summary>
        /// Carbon steel.
        /// </summary>
        CarbonSteel = 0,

        /// <summary>
        /// Stainless steel.
        /// </summary>
        StainlessSteel = 2,

        /// <summary>
        /// Hasteloy c.
        /// </summary>
        HasteloyC = 3,

        /// <summary>
        /// Monel.
        /// </summary>
        Monel = 4,

        /// <summary>
        /// Hasteloy C276.
        /// </summary>
        HasteloyC276 = 5,

        /// <summary>
        /// Monel400.
        /// </summary>
        Monel400 = 6,

        /// <summary>
        /// HART "none".
        /// </summary>
        None = 251,

        /// <summary>
        /// HART "unknown".
        /// </summary>
        Unknown = 252,

        /// <summary>
        /// HART "special".
        /// </summary>
        Special = 253,

        /// <summary>
        /// Same value as <see cref="None"/>.
        /// </summary>
        NotConfigured = None
    }
}
