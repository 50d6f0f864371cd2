namespace Velledex.EA.Entities
{
    /// <summary>
    /// How a device variable write (command 79) acts, as HART's command code: back to normal (0) or a fixed value (1).
    /// </summary>
    public enum DeviceVariableCommandCode : byte
    {
        /// <summary>
        /// Normal operation: the variable follows the process.
        /// </summary>
        Default = 0,

        /// <summary>
        /// The variable is fixed at the written value.
        /// </summary>
        Fixed = 1,

        /// <summary>
        /// Same value as <see cref="Fixed"/>: the fixed value wizard fixes the variable at the written value.
        /// </summary>
        SimulateDeviceVariable = Fixed,

        /// <summary>
        /// Same value as <see cref="Default"/>: the fixed value wizard returns the variable to normal output.
        /// </summary>
        CurrentOutput = Default
    }
}
