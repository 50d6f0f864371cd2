namespace Velledex.EA.Entities
{
    /// <summary>
    /// An on/off setting such as burst mode.
    /// </summary>
    public enum SwitchState
    {
        /// <summary>
        /// Off.
        /// </summary>
        Off = 0,

        /// <summary>
        /// On.
        /// </summary>
        On = 1,

        /// <summary>
        /// Same value as <see cref="On"/>.
        /// </summary>
        ON = On,

        /// <summary>
        /// Same value as <see cref="Off"/>.
        /// </summary>
        Disabled = Off,

        /// <summary>
        /// Same value as <see cref="On"/>.
        /// </summary>
        Enabled = On
    }
}
