namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// Single-precision views of the double values the rangers compare.
    /// </summary>
    internal static class DoubleExtensions
    {
        /// <summary>
        /// The value rounded to the nearest float, so two doubles that differ only beyond
        /// single precision compare as equal.
        /// </summary>
        public static float ToFloat(this double value)
        {
            return (float)value;
        }
    }
}
