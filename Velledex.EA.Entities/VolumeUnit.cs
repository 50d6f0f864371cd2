namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART volume unit codes (totalizer units), with the device's two custom unit codes.
    /// </summary>
    public enum VolumeUnit : byte
    {
        /// <summary>
        /// Gallons.
        /// </summary>
        Gal = 40,

        /// <summary>
        /// Liter.
        /// </summary>
        Liter = 41,

        /// <summary>
        /// Cubic meters.
        /// </summary>
        Cum = 43,

        /// <summary>
        /// Barrel.
        /// </summary>
        Barrel = 46,

        /// <summary>
        /// Cubic feet.
        /// </summary>
        Cuft = 112,

        /// <summary>
        /// The custom unit.
        /// </summary>
        Custom = 248,

        /// <summary>
        /// The custom unit with a constant factor.
        /// </summary>
        CustomConstant = 249,

        /// <summary>
        /// Same value as <see cref="Cuft"/>.
        /// </summary>
        UVOL_CF = Cuft
    }
}
