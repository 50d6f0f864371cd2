namespace Velledex.EA.Entities
{
    /// <summary>
    /// Totalizer control and mode codes.
    /// </summary>
    public enum TotalFlowControl
    {
        /// <summary>
        /// The totalizer runs.
        /// </summary>
        Start = 0,

        /// <summary>
        /// The totalizer stops, keeping its total.
        /// </summary>
        Stop = 1,

        /// <summary>
        /// The total is set back to zero.
        /// </summary>
        Reset = 2,

        /// <summary>
        /// The totalizer holds (not offered as a choice).
        /// </summary>
        Hold = 3,

        /// <summary>
        /// Same value as <see cref="Start"/>.
        /// </summary>
        StartTotalizer = Start,

        /// <summary>
        /// Same value as <see cref="Start"/>.
        /// </summary>
        Run = Start,

        /// <summary>
        /// Same value as <see cref="Start"/>.
        /// </summary>
        RUN = Start,

        /// <summary>
        /// Same value as <see cref="Start"/>.
        /// </summary>
        Running = Start,

        /// <summary>
        /// Same value as <see cref="Start"/>.
        /// </summary>
        OnLine = Start,

        /// <summary>
        /// Same value as <see cref="Stop"/>.
        /// </summary>
        StopTotalizer = Stop,

        /// <summary>
        /// Same value as <see cref="Stop"/>.
        /// </summary>
        STOP = Stop,

        /// <summary>
        /// Same value as <see cref="Stop"/>.
        /// </summary>
        Pause = Stop,

        /// <summary>
        /// Same value as <see cref="Stop"/>.
        /// </summary>
        Holdstop = Stop,

        /// <summary>
        /// Same value as <see cref="Reset"/>.
        /// </summary>
        ResetTotalizer = Reset
    }
}
