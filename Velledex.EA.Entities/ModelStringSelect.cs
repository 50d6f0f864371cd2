namespace Velledex.EA.Entities
{
    /// <summary>
    /// Which of the four pages of the model number string a command reads or writes.
    /// </summary>
    public enum ModelStringSelect : byte
    {
        /// <summary>
        /// First model string.
        /// </summary>
        FirstModelString = 0,

        /// <summary>
        /// Second model string.
        /// </summary>
        SecondModelString = 1,

        /// <summary>
        /// Third model string.
        /// </summary>
        ThirdModelString = 2,

        /// <summary>
        /// Fourth model string.
        /// </summary>
        FourthModelString = 3,

        /// <summary>
        /// Same value as <see cref="FirstModelString"/>.
        /// </summary>
        OneOfFour = FirstModelString,

        /// <summary>
        /// Same value as <see cref="FirstModelString"/>.
        /// </summary>
        Page1 = FirstModelString,

        /// <summary>
        /// Same value as <see cref="FirstModelString"/>.
        /// </summary>
        CompleteModelNumber = FirstModelString,

        /// <summary>
        /// Same value as <see cref="SecondModelString"/>.
        /// </summary>
        TwoOfFour = SecondModelString,

        /// <summary>
        /// Same value as <see cref="SecondModelString"/>.
        /// </summary>
        Page2 = SecondModelString,

        /// <summary>
        /// Same value as <see cref="SecondModelString"/>.
        /// </summary>
        Option1 = SecondModelString,

        /// <summary>
        /// Same value as <see cref="ThirdModelString"/>.
        /// </summary>
        ThreeOfFour = ThirdModelString,

        /// <summary>
        /// Same value as <see cref="ThirdModelString"/>.
        /// </summary>
        Page3 = ThirdModelString,

        /// <summary>
        /// Same value as <see cref="ThirdModelString"/>.
        /// </summary>
        Option2 = ThirdModelString,

        /// <summary>
        /// Same value as <see cref="FourthModelString"/>.
        /// </summary>
        FourOfFour = FourthModelString,

        /// <summary>
        /// Same value as <see cref="FourthModelString"/>.
        /// </summary>
        Page4 = FourthModelString,

        /// <summary>
        /// Same value as <see cref="FourthModelString"/>.
        /// </summary>
        Option3 = FourthModelString
    }
}
