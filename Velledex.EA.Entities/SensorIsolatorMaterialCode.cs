namespace Velledex.EA.Entities
{
    /// <summary>
    /// Material of the sensor isolating diaphragms.
    /// </summary>
    public enum SensorIsolatorMaterialCode : byte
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
        /// Monel.
        /// </summary>
        Monel = 4,

        /// <summary>
        /// Tantalum.
        /// </summary>
        Tantalum = 5,

        /// <summary>
        /// Gold monel.
        /// </summary>
        GoldMonel = 6,

        /// <summary>
        /// PTFE.
        /// </summary>
        PTFE = 7,

        /// <summary>
        /// Gold plated hastelloy.
        /// </summary>
        GoldPlatedHastelloy = 8,

        /// <summary>
        /// HART "none".
        /// </summary>
        None = 251,

        /// <summary>
        /// HART "special".
        /// </summary>
        Special = 253
    }
}
