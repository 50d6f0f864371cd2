namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART energy unit codes (totalizer units).
    /// </summary>
    public enum EnergyUnit : byte
    {
        /// <summary>
        /// Deca therm.
        /// </summary>
        DecaTherm = 89,

        /// <summary>
        /// Megajoules.
        /// </summary>
        MJoule = 164,

        /// <summary>
        /// British thermal units.
        /// </summary>
        BTU = 165,

        /// <summary>
        /// Million BTU, which is one decatherm (same value as DecaTherm).
        /// </summary>
        MMBTU = DecaTherm
    }
}
