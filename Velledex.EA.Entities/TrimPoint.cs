namespace Velledex.EA.Entities
{
    /// <summary>
    /// Which point a sensor or analog output trim sets; a sensor trim sends it to the transmitter as HART's trim point
    /// code (command 82: 1 lower, 2 upper).
    /// </summary>
    public enum TrimPoint
    {
        /// <summary>
        /// The lower (zero) trim point.
        /// </summary>
        Lower = 1,

        /// <summary>
        /// The upper trim point.
        /// </summary>
        Upper = 2,

        /// <summary>
        /// The 4 mA point of an analog output trim.
        /// </summary>
        FourmA = 3,

        /// <summary>
        /// Same value as <see cref="Lower"/>.
        /// </summary>
        LowerTrim = Lower,

        /// <summary>
        /// Same value as <see cref="Lower"/>.
        /// </summary>
        LowerTrimPoint = Lower,

        /// <summary>
        /// Same value as <see cref="Upper"/>.
        /// </summary>
        UpperTrim = Upper,

        /// <summary>
        /// Same value as <see cref="Upper"/>.
        /// </summary>
        UpperTrimPoint = Upper
    }
}
