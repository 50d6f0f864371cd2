namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// The volume flow units the device offers beyond the HART byte codes. Their codes are above
    /// 255, so they only fit the integer flow rate unit code.
    /// </summary>
    public enum AdditionalVolumeFlowUnitCode
    {
        /// <summary>
        /// Barrels per minute (BBL/M).
        /// </summary>
        BblMinute = 390,

        /// <summary>
        /// Cubic meters per day (M3/D).
        /// </summary>
        M3Day = 275,

        /// <summary>
        /// Million cubic meters per day (MM3/D).
        /// </summary>
        Mm3Day = 531,

        /// <summary>
        /// Million gallons per day (MGALD).
        /// </summary>
        MGalDay = 491,

        /// <summary>
        /// Million liters per day (ML/D).
        /// </summary>
        MetricLDay = 394,

        /// <summary>
        /// Thousand gallons per day (KGALD).
        /// </summary>
        KGalDay = 747
    }
}
