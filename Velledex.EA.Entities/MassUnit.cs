namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART mass unit codes (totalizer units); standard volumes count as mass at the reference density.
    /// </summary>
    public enum MassUnit : byte
    {
        /// <summary>
        /// Gram.
        /// </summary>
        Gram = 60,

        /// <summary>
        /// Kilograms.
        /// </summary>
        kg = 61,

        /// <summary>
        /// Metric tons.
        /// </summary>
        MetTon = 62,

        /// <summary>
        /// Pounds.
        /// </summary>
        Lb = 63,

        /// <summary>
        /// Short ton.
        /// </summary>
        ShortTon = 64,

        /// <summary>
        /// Long ton.
        /// </summary>
        LongTon = 65,

        /// <summary>
        /// Ounce.
        /// </summary>
        Ounce = 125,

        /// <summary>
        /// Normal cubic meters.
        /// </summary>
        NmlCum = 166,

        /// <summary>
        /// Standard cubic feet.
        /// </summary>
        StdCuft = 168,

        /// <summary>
        /// Standard cubic meters (device-specific code).
        /// </summary>
        StdCum = 241,

        /// <summary>
        /// Same value as <see cref="Gram"/>.
        /// </summary>
        Grams = Gram,

        /// <summary>
        /// Same value as <see cref="kg"/>.
        /// </summary>
        Kilograms = kg,

        /// <summary>
        /// Same value as <see cref="Lb"/>.
        /// </summary>
        Pounds = Lb,

        /// <summary>
        /// Same value as <see cref="Lb"/>.
        /// </summary>
        POUNDS = Lb,

        /// <summary>
        /// Same value as <see cref="Lb"/>.
        /// </summary>
        K_POUND = Lb,

        /// <summary>
        /// Same value as <see cref="Ounce"/>.
        /// </summary>
        Ounces = Ounce
    }
}
