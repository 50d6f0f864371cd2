namespace Velledex.EA.Entities
{
    /// <summary>
    /// The sensor module type.
    /// </summary>
    public enum SensorCode : byte
    {
        /// <summary>
        /// Differential pressure.
        /// </summary>
        DifferentialPressure = 0,

        /// <summary>
        /// Gage pressure.
        /// </summary>
        GagePressure = 1,

        /// <summary>
        /// Absolute pressure.
        /// </summary>
        AbsolutePressure = 2,

        /// <summary>
        /// High line pressure.
        /// </summary>
        HighLinePressure = 3,

        /// <summary>
        /// Liquid level code.
        /// </summary>
        LiquidLevelCode = 4,

        /// <summary>
        /// Draft range.
        /// </summary>
        DraftRange = 5,

        /// <summary>
        /// Differential pressure with absolute.
        /// </summary>
        DifferentialPressureWithAbsolute = 6,

        /// <summary>
        /// Differential pressure with gage.
        /// </summary>
        DifferentialPressureWithGage = 7,

        /// <summary>
        /// HART "special".
        /// </summary>
        Custom = 253
    }
}
