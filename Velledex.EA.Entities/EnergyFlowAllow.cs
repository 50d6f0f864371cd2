namespace Velledex.EA.Entities
{
    /// <summary>
    /// Whether the flow configuration allows the energy flow calculation.
    /// </summary>
    public enum EnergyFlowAllow : byte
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
