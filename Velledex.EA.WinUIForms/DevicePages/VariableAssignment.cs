namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// The slots of the dynamic variable assignments, as indexes into a
    /// VariableAssignmentsCollection.
    /// </summary>
    public enum VariableAssignment
    {
        /// <summary>
        /// The primary variable (PV), slot 0.
        /// </summary>
        PrimaryVariable = 0,

        /// <summary>
        /// The secondary variable (SV), slot 1.
        /// </summary>
        SecondaryVariable = 1,

        /// <summary>
        /// The tertiary variable (TV), slot 2.
        /// </summary>
        TertiaryVariable = 2,

        /// <summary>
        /// The quaternary variable (QV), slot 3.
        /// </summary>
        QuaternaryVariable = 3
    }
}
