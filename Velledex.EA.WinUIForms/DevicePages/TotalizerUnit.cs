namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// The totalizer unit code that marks a missing unit.
    /// </summary>
    public static class TotalizerUnit
    {
        /// <summary>
        /// No unit read or chosen yet; the unit lookups treat 0 the same way.
        /// </summary>
        public const int INVALID = 0;
    }
}
