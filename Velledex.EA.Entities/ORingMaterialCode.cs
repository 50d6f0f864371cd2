namespace Velledex.EA.Entities
{
    /// <summary>
    /// Material of the O-rings.
    /// </summary>
    public enum ORingMaterialCode : byte
    {
        /// <summary>
        /// Ptfeteflon.
        /// </summary>
        PTFETeflon = 10,

        /// <summary>
        /// Viton.
        /// </summary>
        Viton = 11,

        /// <summary>
        /// Buna n.
        /// </summary>
        BunaN = 12,

        /// <summary>
        /// Ethyl prop.
        /// </summary>
        EthylProp = 13,

        /// <summary>
        /// Ptfeglass.
        /// </summary>
        PTFEGlass = 14,

        /// <summary>
        /// Ptfegraphite.
        /// </summary>
        PTFEGraphite = 15,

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
