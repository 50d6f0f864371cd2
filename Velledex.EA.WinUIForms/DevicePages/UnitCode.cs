namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// Unit codes that every HART unit table shares: the device's two custom units and "none".
    /// The flow rate lists compare their integer unit codes with these.
    /// </summary>
    public enum UnitCode
    {
        /// <summary>
        /// The custom unit.
        /// </summary>
        RawCustom = 248,

        /// <summary>
        /// The custom unit with a constant factor.
        /// </summary>
        FlowCustom = 249,

        /// <summary>
        /// HART "none": no unit.
        /// </summary>
        Undefined = 251
    }
}
