namespace Velledex.EA.Entities
{
    /// <summary>
    /// The sensor bits of the auxiliary status data (Device3051SMV.AuxStatusDataStatus) that the
    /// polling and the damping write test: which static pressure and temperature variables the
    /// transmitter has.
    /// </summary>
    public static class AuxiliaryStatusDataStatus
    {
        public const StatusOptions BadAbsPressure = StatusOptions.AbsolutePressureSensor;
        public const StatusOptions BadGageStaticPressure = StatusOptions.GagePressureSensor;
        public const StatusOptions BadPrTemp = StatusOptions.TemperatureSensor;

        /// <summary>
        /// Set when the static pressure is the gage pressure, so its damping goes to that variable.
        /// </summary>
        public const StatusOptions StaticPressureloop_DV = StatusOptions.GagePressureSensor;
    }
}
