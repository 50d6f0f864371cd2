namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART manufacturer identification code of the transmitter.
    /// </summary>
    public enum ManufacturerCode : byte
    {
        /// <summary>
        /// The manufacturer of the 3051SMV that this program configures.
        /// </summary>
        Pelvato = 0x60
    }
}
