namespace Velledex.EA.Entities
{
    /// <summary>
    /// The remote seal fill fluid.
    /// </summary>
    public enum RemSealFillFluidCode : byte
    {
        /// <summary>
        /// Silicone oil.
        /// </summary>
        Silicon = 2,

        /// <summary>
        /// Syltherm800.
        /// </summary>
        Syltherm800 = 3,

        /// <summary>
        /// Inert.
        /// </summary>
        Inert = 4,

        /// <summary>
        /// Glycerin.
        /// </summary>
        Glycerin = 5,

        /// <summary>
        /// Propylene glycol and water.
        /// </summary>
        PropGly = 6,

        /// <summary>
        /// Neobee.
        /// </summary>
        Neobee = 7,

        /// <summary>
        /// Distilled water.
        /// </summary>
        DistilledWater = 8,

        /// <summary>
        /// DC704.
        /// </summary>
        DC704 = 9,

        /// <summary>
        /// DC705.
        /// </summary>
        DC705 = 10,

        /// <summary>
        /// DC200.
        /// </summary>
        DC200 = 11,

        /// <summary>
        /// DC210 h.
        /// </summary>
        DC210H = 12,

        /// <summary>
        /// Dioctyl phthalate.
        /// </summary>
        DOP = 13,

        /// <summary>
        /// Syltherm XLT.
        /// </summary>
        SylthermXLT = 14,

        /// <summary>
        /// Therminol66.
        /// </summary>
        Therminol66 = 15,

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
