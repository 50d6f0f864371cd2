namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART temperature unit codes.
    /// </summary>
    public enum TemperatureUnit : byte
    {
        /// <summary>
        /// Degrees celsius.
        /// </summary>
        DegreesCelsius = 32,

        /// <summary>
        /// Degrees fahrenheit.
        /// </summary>
        DegreesFahrenheit = 33,

        /// <summary>
        /// HART "not used".
        /// </summary>
        NotUsed = 250,

        /// <summary>
        /// Same value as <see cref="DegreesCelsius"/>.
        /// </summary>
        Celsius = DegreesCelsius,

        /// <summary>
        /// Same value as <see cref="DegreesFahrenheit"/>.
        /// </summary>
        FAHRENHEIT = DegreesFahrenheit,

        /// <summary>
        /// Same value as <see cref="DegreesFahrenheit"/>.
        /// </summary>
        UT_DEG_F = DegreesFahrenheit
    }
}
