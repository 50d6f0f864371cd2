namespace Velledex.EA.Entities
{
    /// <summary>
    /// Method used to characterize a natural gas composition.
    /// </summary>
    public enum CharacterizationMethod
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// AGA 8 detail characterization method (1992).
        /// </summary>
        Aga8Dcm_92 = 1
    }
}
