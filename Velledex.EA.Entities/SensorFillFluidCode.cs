namespace Velledex.EA.Entities
{
    /// <summary>
    /// The sensor fill fluid.
    /// </summary>
    public enum SensorFillFluidCode : byte
    {
        /// <summary>
        /// Silicone.
        /// </summary>
        Silicone = 1,

        /// <summary>
        /// Inert.
        /// </summary>
        Inert = 2,

        /// <summary>
        /// Neobee.
        /// </summary>
        Neobee = 3,

        /// <summary>
        /// HART "special".
        /// </summary>
        Special = 253
    }
}
