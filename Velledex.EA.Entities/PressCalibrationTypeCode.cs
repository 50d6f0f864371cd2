namespace Velledex.EA.Entities
{
    /// <summary>
    /// The calibration type of a pressure sensor.
    /// </summary>
    public enum PressCalibrationTypeCode : byte
    {
        /// <summary>
        /// Differential.
        /// </summary>
        Differential = 0,

        /// <summary>
        /// Gage.
        /// </summary>
        Gage = 1,

        /// <summary>
        /// Absolute.
        /// </summary>
        Absolute = 2,

        /// <summary>
        /// HART "unknown".
        /// </summary>
        Unknown = 252
    }
}
