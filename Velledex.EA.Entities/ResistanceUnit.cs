namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART resistance unit codes.
    /// </summary>
    public enum ResistanceUnit : byte
    {
        /// <summary>
        /// Ohms.
        /// </summary>
        Ohms = 37,

        /// <summary>
        /// Kilo ohms.
        /// </summary>
        KiloOhms = 163
    }
}
