namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART mass flow unit codes (standard volume flows count as mass flow at the reference density),
    /// with the device's two custom unit codes. Every value has a label in the flow rate unit map.
    /// </summary>
    public enum MassFlowUnit : byte
    {
        /// <summary>
        /// Grams per second.
        /// </summary>
        GramsPerSecond = 70,

        /// <summary>
        /// Grams per minute.
        /// </summary>
        GramsPerMinute = 71,

        /// <summary>
        /// Grams per hour.
        /// </summary>
        GramsPerHour = 72,

        /// <summary>
        /// Kilograms per second.
        /// </summary>
        KilogramsPerSecond = 73,

        /// <summary>
        /// Kilograms per minute.
        /// </summary>
        KilogramsPerMinute = 74,

        /// <summary>
        /// Kilograms per hour.
        /// </summary>
        KilogramsPerHour = 75,

        /// <summary>
        /// Kilograms per day.
        /// </summary>
        KilogramsPerDay = 76,

        /// <summary>
        /// Metric tons per minute.
        /// </summary>
        MetricTonsPerMinute = 77,

        /// <summary>
        /// Metric tons per hour.
        /// </summary>
        MetricTonsPerHour = 78,

        /// <summary>
        /// Metric tons per day.
        /// </summary>
        MetricTonsPerDay = 79,

        /// <summary>
        /// Pounds per second.
        /// </summary>
        PoundsPerSecond = 80,

        /// <summary>
        /// Pounds per minute.
        /// </summary>
        PoundsPerMinute = 81,

        /// <summary>
        /// Pounds per hour.
        /// </summary>
        PoundsPerHour = 82,

        /// <summary>
        /// Pounds per day.
        /// </summary>
        PoundsPerDay = 83,

        /// <summary>
        /// Normal cubic meters per hour.
        /// </summary>
        NormalCubicMetersPerHour = 121,

        /// <summary>
        /// Standard cubic feet per minute.
        /// </summary>
        StandardCubicFeetPerMinute = 123,

        /// <summary>
        /// Standard cubic meters per hour (device-specific code).
        /// </summary>
        StandardCubicMetersPerHour = 240,

        /// <summary>
        /// The custom unit.
        /// </summary>
        Custom = 248,

        /// <summary>
        /// The custom unit with a constant factor.
        /// </summary>
        CustomConstant = 249,

        /// <summary>
        /// No unit: the flow is volumetric (HART "none").
        /// </summary>
        NotUsed = 251,

        /// <summary>
        /// Same value as <see cref="KilogramsPerMinute"/>.
        /// </summary>
        KilogramsPerMinut = KilogramsPerMinute,

        /// <summary>
        /// Same value as <see cref="PoundsPerSecond"/>.
        /// </summary>
        LBS_SEC = PoundsPerSecond,

        /// <summary>
        /// Same value as <see cref="PoundsPerSecond"/>.
        /// </summary>
        LbPerSec = PoundsPerSecond,

        /// <summary>
        /// Same value as <see cref="PoundsPerHour"/>.
        /// </summary>
        PER_HOUR_POUNDS = PoundsPerHour,

        /// <summary>
        /// Same value as <see cref="Custom"/>.
        /// </summary>
        MassFlowUnitCustom = Custom,

        /// <summary>
        /// Same value as <see cref="CustomConstant"/>.
        /// </summary>
        CustomMassFlow = CustomConstant,

        /// <summary>
        /// Same value as <see cref="CustomConstant"/>.
        /// </summary>
        VolumeFlowUnitCustom = CustomConstant,

        /// <summary>
        /// Same value as <see cref="NotUsed"/>.
        /// </summary>
        VolumeFlowSeeVolumeUnitCodes = NotUsed
    }
}
