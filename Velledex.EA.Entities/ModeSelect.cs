namespace Velledex.EA.Entities
{
    /// <summary>
    /// Loop current mode: whether the analog output follows the primary variable.
    /// </summary>
    public enum ModeSelect
    {
        /// <summary>
        /// Disabled.
        /// </summary>
        Disabled = 0,

        /// <summary>
        /// Enabled.
        /// </summary>
        Enabled = 1
    }
}
