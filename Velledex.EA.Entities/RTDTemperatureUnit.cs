namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART unit codes of the RTD input: temperature or resistance.
    /// </summary>
    public enum RTDTemperatureUnit : byte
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
        /// Ohms.
        /// </summary>
        Ohms = 37,

        /// <summary>
        /// HART "not used".
        /// </summary>
        NotUsed = 250
    }
}
