namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART transfer function code of the primary variable's analog output.
    /// </summary>
    public enum XTransferFunction : byte
    {
        /// <summary>
        /// Linear.
        /// </summary>
        Linear = 0,

        /// <summary>
        /// Square root.
        /// </summary>
        SquareRoot = 1
    }
}
