namespace Velledex.EA.Entities
{
    /// <summary>
    /// Which sensor a calibration type code belongs to.
    /// </summary>
    public enum CalibrationTypeCodeSelect : byte
    {
        /// <summary>
        /// Differential pressure.
        /// </summary>
        DifferentialPressure = 0,

        /// <summary>
        /// Static pressure.
        /// </summary>
        StaticPressure = 1,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        DifferencePressure = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        DefaultHardware = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="StaticPressure"/>.
        /// </summary>
        SP_CAL_TYPE = StaticPressure
    }
}
