namespace Velledex.EA.Entities
{
    /// <summary>
    /// Material of the remote seal isolating diaphragm.
    /// </summary>
    public enum RemSealIsoMatCode : byte
    {
        /// <summary>
        /// Stainless steel.
        /// </summary>
        StainlessSteel = 2,

        /// <summary>
        /// Hastelloy.
        /// </summary>
        Hastelloy = 3,

        /// <summary>
        /// Tantalum.
        /// </summary>
        Tantalum = 5,

        /// <summary>
        /// Co cr ni.
        /// </summary>
        CoCrNi = 9,

        /// <summary>
        /// PTFE.
        /// </summary>
        PTFE = 10,

        /// <summary>
        /// Nikel201.
        /// </summary>
        Nikel201 = 16,

        /// <summary>
        /// Monel400.
        /// </summary>
        Monel400 = 17,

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
