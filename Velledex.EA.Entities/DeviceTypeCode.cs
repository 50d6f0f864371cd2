namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART device type code; only the flow device (73) is accepted by device selection.
    /// </summary>
    public enum DeviceTypeCode : byte
    {
        /// <summary>
        /// The 3051SMV with the flow calculation.
        /// </summary>
        SMV3051FlowDevice = 73,

        /// <summary>
        /// The 3051SMV measuring process variables only.
        /// </summary>
        SMV3051PVOnlyDevice = 74,

        /// <summary>
        /// Smart vortex.
        /// </summary>
        SmartVortex = 75,

        /// <summary>
        /// Smart force vortex.
        /// </summary>
        SmartForceVortex = 76
    }
}
