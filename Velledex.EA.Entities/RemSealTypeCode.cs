namespace Velledex.EA.Entities
{
    /// <summary>
    /// The remote seal type.
    /// </summary>
    public enum RemSealTypeCode : byte
    {
        /// <summary>
        /// CTW.
        /// </summary>
        CTW = 0,

        /// <summary>
        /// EFW.
        /// </summary>
        EFW = 1,

        /// <summary>
        /// FFW.
        /// </summary>
        FFW = 2,

        /// <summary>
        /// High temperature.
        /// </summary>
        HighTemperature = 3,

        /// <summary>
        /// PFW.
        /// </summary>
        PFW = 4,

        /// <summary>
        /// RFW.
        /// </summary>
        RFW = 5,

        /// <summary>
        /// RTW.
        /// </summary>
        RTW = 6,

        /// <summary>
        /// SCW.
        /// </summary>
        SCW = 7,

        /// <summary>
        /// SSAP.
        /// </summary>
        SSAP = 8,

        /// <summary>
        /// SSHP.
        /// </summary>
        SSHP = 9,

        /// <summary>
        /// SSW.
        /// </summary>
        SSW = 10,

        /// <summary>
        /// TFS.
        /// </summary>
        TFS = 11,

        /// <summary>
        /// TSW.
        /// </summary>
        TSW = 12,

        /// <summary>
        /// UCW.
        /// </summary>
        UCW = 13,

        /// <summary>
        /// NWSP.
        /// </summary>
        NWSP = 14,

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
