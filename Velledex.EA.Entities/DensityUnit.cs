namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART density unit codes.
    /// </summary>
    public enum DensityUnit : byte
    {
        /// <summary>
        /// Kilograms per cubic meter.
        /// </summary>
        KilogramsPerCubicMeter = 92,

        /// <summary>
        /// Pounds per cubic foot.
        /// </summary>
        LbPerCuft = 94,

        /// <summary>
        /// Same value as <see cref="KilogramsPerCubicMeter"/>.
        /// </summary>
        KgPerCum = KilogramsPerCubicMeter,

        /// <summary>
        /// Same value as <see cref="KilogramsPerCubicMeter"/>.
        /// </summary>
        KilogramPerMeterCube = KilogramsPerCubicMeter,

        /// <summary>
        /// Same value as <see cref="LbPerCuft"/>.
        /// </summary>
        PER_CUBIC_FOOT_POUNDS = LbPerCuft
    }
}
