namespace Velledex.EA.Entities
{
    /// <summary>
    /// Whether the flow configuration needs the static pressure sensor.
    /// </summary>
    public enum FlowSpSensorRequired : byte
    {
        /// <summary>
        /// False.
        /// </summary>
        False = 0,

        /// <summary>
        /// True.
        /// </summary>
        True = 1
    }
}
