namespace Velledex.EA.Communication
{
    using Velledex.EA.Entities;

    /// <summary>
    /// Plain holder of a fixed temperature mode, its value and its unit. It has no device link.
    /// </summary>
    public class TemperatureInformationDto
    {
        /// <summary>Initializes a new instance of the <see cref="TemperatureInformationDto"/> class.</summary>
        public TemperatureInformationDto()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TemperatureInformationDto"/> class.
        /// </summary>
        /// <param name="mode">
        /// The mode.
        /// </param>
        /// <param name="temperatureValue">
        /// The temperature value.
        /// </param>
        /// <param name="unit">
        /// The unit.
        /// </param>
        public TemperatureInformationDto(FixedTemperatureMode mode, float temperatureValue, TemperatureUnit unit)
        {
            // These are stored as given, with no range or unit check.
            this.Mode = mode;
            this.Value = temperatureValue;
            this.Unit = unit;
        }

        public FixedTemperatureMode Mode { get; set; }

        public float Value { get; set; }

        public TemperatureUnit Unit { get; set; }
    }
}
