namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// Every code the flow rate unit can hold: the HART mass and volume flow codes, the two custom
    /// codes, and the device's additional units above 255. The flow rate unit map is keyed by these
    /// values, so no two members share one.
    /// </summary>
    public enum FlowRateUnit
    {
        /// <summary>
        /// Grams per second.
        /// </summary>
        GramsPerSecond = 70,

        /// <summary>
        /// Grams per minute.
        /// </summary>
        GramsPerMinute = 71,

        /// <summary>
        /// Grams per hour.
        /// </summary>
        GramsPerHour = 72,

        /// <summary>
        /// Kilograms per second.
        /// </summary>
        KgPerSecond = 73,

        /// <summary>
        /// Kilograms per minute.
        /// </summary>
        KgPerMinute = 74,

        /// <summary>
        /// Kilograms per hour.
        /// </summary>
        KgPerHour = 75,

        /// <summary>
        /// Kilograms per day.
        /// </summary>
        KgPerDay = 76,

        /// <summary>
        /// Metric tons per minute.
        /// </summary>
        MetTonPerMinute = 77,

        /// <summary>
        /// Metric tons per hour.
        /// </summary>
        MetTonPerHour = 78,

        /// <summary>
        /// Metric tons per day.
        /// </summary>
        MetTonPerDay = 79,

        /// <summary>
        /// Pounds per second.
        /// </summary>
        LbPerSecond = 80,

        /// <summary>
        /// Pounds per minute.
        /// </summary>
        LbPerMinute = 81,

        /// <summary>
        /// Pounds per hour.
        /// </summary>
        LbPerHour = 82,

        /// <summary>
        /// Pounds per day.
        /// </summary>
        LbPerDay = 83,

        /// <summary>
        /// Normal cubic meters per hour.
        /// </summary>
        NmlCumPerHour = 121,

        /// <summary>
        /// Standard cubic feet per minute.
        /// </summary>
        StdCuftPerMinute = 123,

        /// <summary>
        /// Standard cubic meters per hour.
        /// </summary>
        StdCumPerHour = 240,

        /// <summary>
        /// Short tons per hour.
        /// </summary>
        STONH = 338,

        /// <summary>
        /// Short tons per day.
        /// </summary>
        STOND = 339,

        /// <summary>
        /// Normal cubic meters per day.
        /// </summary>
        NM3_D = 377,

        /// <summary>
        /// Million cubic feet per day.
        /// </summary>
        MMCFD = 379,

        /// <summary>
        /// Standard cubic meters per day.
        /// </summary>
        SM3_D = 496,

        /// <summary>
        /// Thousand pounds per hour.
        /// </summary>
        KLB_H = 594,

        /// <summary>
        /// Normal cubic meters per minute.
        /// </summary>
        NM3_M = 633,

        /// <summary>
        /// Standard cubic feet per day.
        /// </summary>
        SCFD = 635,

        /// <summary>
        /// Standard cubic feet per hour.
        /// </summary>
        SCFH = 1147,

        /// <summary>
        /// Standard cubic feet per second.
        /// </summary>
        SCFS = 2171,

        /// <summary>
        /// Thousand standard cubic feet per day.
        /// </summary>
        MSCFD = 4219,

        /// <summary>
        /// Thousand standard cubic feet per hour.
        /// </summary>
        MSCFH = 8315,

        /// <summary>
        /// Cubic feet per minute.
        /// </summary>
        CuftPerMinute = 15,

        /// <summary>
        /// Gallons per minute.
        /// </summary>
        GalPerMinute = 16,

        /// <summary>
        /// Liters per minute.
        /// </summary>
        LiterPerMinute = 17,

        /// <summary>
        /// Cubic meters per hour.
        /// </summary>
        CumPerHour = 19,

        /// <summary>
        /// Gallons per second.
        /// </summary>
        GalPerSecond = 22,

        /// <summary>
        /// Liters per second.
        /// </summary>
        LiterPerSecond = 24,

        /// <summary>
        /// Cubic feet per second.
        /// </summary>
        CuftPerSecond = 26,

        /// <summary>
        /// Cubic feet per day.
        /// </summary>
        CuftPerDay = 27,

        /// <summary>
        /// Cubic meters per second.
        /// </summary>
        CumPerSecond = 28,

        /// <summary>
        /// Cubic meters per day.
        /// </summary>
        CumPerDay = 29,

        /// <summary>
        /// Cubic feet per hour.
        /// </summary>
        CuftPerHour = 130,

        /// <summary>
        /// Cubic meters per minute.
        /// </summary>
        CumPerMinute = 131,

        /// <summary>
        /// Barrels per hour.
        /// </summary>
        BarrelsPerHour = 134,

        /// <summary>
        /// Barrels per day.
        /// </summary>
        BarrelsPerDay = 135,

        /// <summary>
        /// Gallons per hour.
        /// </summary>
        GalPerHour = 136,

        /// <summary>
        /// Liters per hour.
        /// </summary>
        LiterPerHour = 138,

        /// <summary>
        /// Gallons per day.
        /// </summary>
        GalPerDay = 235,

        /// <summary>
        /// The custom unit.
        /// </summary>
        Custom = 248,

        /// <summary>
        /// The custom unit with a constant factor.
        /// </summary>
        CustomConstant = 249,

        /// <summary>
        /// Cubic meters per day (additional code).
        /// </summary>
        M3_D = 275,

        /// <summary>
        /// Barrels per minute.
        /// </summary>
        BBL_M = 390,

        /// <summary>
        /// Million liters per day.
        /// </summary>
        ML_D = 394,

        /// <summary>
        /// Million gallons per day.
        /// </summary>
        MGALD = 491,

        /// <summary>
        /// Million cubic meters per day.
        /// </summary>
        MM3_D = 531,

        /// <summary>
        /// Thousand gallons per day.
        /// </summary>
        KGALD = 747
    }
}
