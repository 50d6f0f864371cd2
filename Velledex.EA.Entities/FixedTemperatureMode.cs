namespace Velledex.EA.Entities
{
    /// <summary>
    /// How the process temperature is obtained: from the sensor, as a fixed value, or as the fixed value
    /// used as backup when the sensor fails.
    /// </summary>
    public enum FixedTemperatureMode
    {
        /// <summary>
        /// The sensor value is used.
        /// </summary>
        Off = 0,

        /// <summary>
        /// The fixed value is used.
        /// </summary>
        On = 1,

        /// <summary>
        /// The fixed value is used when the sensor fails.
        /// </summary>
        Backup = 2,

        /// <summary>
        /// Same value as <see cref="Off"/>.
        /// </summary>
        MainSensor = Off,

        /// <summary>
        /// Same value as <see cref="Off"/>.
        /// </summary>
        Dynamic = Off,

        /// <summary>
        /// Same value as <see cref="Off"/>.
        /// </summary>
        Current = Off,

        /// <summary>
        /// Same value as <see cref="On"/>: the device computes with the fixed value.
        /// </summary>
        Calculated = On,

        /// <summary>
        /// Same value as <see cref="On"/>.
        /// </summary>
        Fixed = On,

        /// <summary>
        /// Same value as <see cref="On"/>.
        /// </summary>
        FixedTemp = On,

        /// <summary>
        /// Same value as <see cref="Backup"/>.
        /// </summary>
        BackupTemp = Backup
    }
}
