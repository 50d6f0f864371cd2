namespace Velledex.EA.Entities
{
    /// <summary>
    /// The analog output alarm direction (HART common table 6).
    /// </summary>
    public enum AlarmDirectionCode
    {
        /// <summary>
        /// High.
        /// </summary>
        High = 0,

        /// <summary>
        /// Low.
        /// </summary>
        Low = 1
    }
}
