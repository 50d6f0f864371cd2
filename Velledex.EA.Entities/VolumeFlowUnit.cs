namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART volume flow unit codes, with the device's two custom unit codes. Every value has a label in
    /// the flow rate unit map.
    /// </summary>
    public enum VolumeFlowUnit : byte
    {
        /// <summary>
        /// Cuft per minute.
        /// </summary>
        CuftPerMinute = 15,

        /// <summary>
        /// Gal per minute.
        /// </summary>
        GalPerMinute = 16,

        /// <summary>
        /// Liter per minute.
        /// </summary>
        LiterPerMinute = 17,

        /// <summary>
        /// Cum per hour.
        /// </summary>
        CumPerHour = 19,

        /// <summary>
        /// Gal per second.
        /// </summary>
        GalPerSecond = 22,

        /// <summary>
        /// Liter per second.
        /// </summary>
        LiterPerSecond = 24,

        /// <summary>
        /// Cubic feet per second.
        /// </summary>
        CubicFeetPerSecond = 26,

        /// <summary>
        /// Cuft per day.
        /// </summary>
        CuftPerDay = 27,

        /// <summary>
        /// Cum per second.
        /// </summary>
        CumPerSecond = 28,

        /// <summary>
        /// Cum per day.
        /// </summary>
        CumPerDay = 29,

        /// <summary>
        /// Cuft per hour.
        /// </summary>
        CuftPerHour = 130,

        /// <summary>
        /// Cum per minute.
        /// </summary>
        CumPerMinute = 131,

        /// <summary>
        /// Barrels per hour.
        /// </summary>
        BarrelsPerHour = 134,

        /// <summary>
        /// Barrels per day.
        /// </summary>
        BarrelsPerDay = 135,

        /// <summary>
        /// Gal per hour.
        /// </summary>
        GalPerHour = 136,

        /// <summary>
        /// Liter per hour.
        /// </summary>
        LiterPerHour = 138,

        /// <summary>
        /// Gal per day.
        /// </summary>
        GalPerDay = 235,

        /// <summary>
        /// The custom unit.
        /// </summary>
        Custom = 248,

        /// <summary>
        /// The custom unit with a constant factor.
        /// </summary>
        CustomConstant = 249,

        /// <summary>
        /// Same value as <see cref="CubicFeetPerSecond"/>.
        /// </summary>
        CuftPerSec = CubicFeetPerSecond,

        /// <summary>
        /// Same value as <see cref="CubicFeetPerSecond"/>.
        /// </summary>
        K_CUFT_SEC = CubicFeetPerSecond
    }
}
