namespace Velledex.EA.Entities
{
    /// <summary>
    /// The command the device sends in burst mode.
    /// </summary>
    public enum BurstCommandNumber : byte
    {
        /// <summary>
        /// Command 1: primary variable.
        /// </summary>
        One = 1,

        /// <summary>
        /// Command 2: loop current and percent of range.
        /// </summary>
        Two = 2,

        /// <summary>
        /// Command 3: dynamic variables and loop current.
        /// </summary>
        Three = 3,

        /// <summary>
        /// Command 9: device variables with status.
        /// </summary>
        Nine = 9,

        /// <summary>
        /// Command 33: device variables.
        /// </summary>
        ThirtyThree = 33,

        /// <summary>
        /// Same value as <see cref="One"/>.
        /// </summary>
        CommadNumber_1 = One,

        /// <summary>
        /// No burst command chosen yet; not offered as a choice.
        /// </summary>
        PresetCommandOne = 0
    }
}
