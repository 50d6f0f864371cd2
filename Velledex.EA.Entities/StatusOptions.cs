using System;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// The transmitter's sensor, option and status bits: the low byte is the "sensor and display
    /// components present" byte of command 128, the higher bytes the auxiliary status data.
    /// </summary>
    [Flags]
    public enum StatusOptions : int
    {
        /// <summary>
        /// No bit set.
        /// </summary>
        None = 0,

        /// <summary>
        /// A differential pressure sensor is present.
        /// </summary>
        DifferentialPressureSensor = 0x00000010,

        /// <summary>
        /// An absolute (static) pressure sensor is present.
        /// </summary>
        AbsolutePressureSensor = 0x00000008,

        /// <summary>
        /// A gage pressure sensor is present.
        /// </summary>
        GagePressureSensor = 0x00000004,

        /// <summary>
        /// A process temperature sensor is present.
        /// </summary>
        TemperatureSensor = 0x00000002,

        /// <summary>
        /// A local display is present.
        /// </summary>
        LcdPresent = 0x00000001,

        /// <summary>
        /// The energy flow calculation is available.
        /// </summary>
        EnergyFlowAllowed = 0x00000020,

        /// <summary>
        /// The totalizer is in use.
        /// </summary>
        Totalizer_in_Use = 0x00000040,

        /// <summary>
        /// The module temperature is in use.
        /// </summary>
        Module_Temperature_in_Use = 0x00000080,

        /// <summary>
        /// The static pressure sensor is the low range one (a value of SensorSelect).
        /// </summary>
        LowSpSensor = 0x00000100,

        /// <summary>
        /// Mask of the static pressure sensor selection bits.
        /// </summary>
        SensorSelect = 0x00000300,

        /// <summary>
        /// Mask of the static pressure capability configuration bits: the absolute and gage pressure sensors.
        /// </summary>
        Sp_and_Ep_CapCfg = AbsolutePressureSensor | GagePressureSensor,

        /// <summary>
        /// Percent of range is in use.
        /// </summary>
        PercentOfRange_in_Use = 0x00001000,

        /// <summary>
        /// The flow arrays are in use.
        /// </summary>
        Flow_Arrays_in_Use = 0x00002000,

        /// <summary>
        /// The pressure arrays are in use.
        /// </summary>
        Pressure_Arrays_in_Use = 0x00004000,

        /// <summary>
        /// The temperature arrays are in use.
        /// </summary>
        Temperature_Arrays_in_Use = 0x00008000,

        /// <summary>
        /// Same value as <see cref="AbsolutePressureSensor"/>: with the gage conversion bit it shows the static pressure
        /// calibration page's absolute and gage fields, and it picks the absolute range for the trims there.
        /// </summary>
        ValueConversionWarning = AbsolutePressureSensor,

        /// <summary>
        /// Same value as <see cref="GagePressureSensor"/> (see <see cref="ValueConversionWarning"/>).
        /// </summary>
        GageConversionWarning = GagePressureSensor,

        /// <summary>
        /// Mass flow warning.
        /// </summary>
        MassFlowWarning = 0x00040000,

        /// <summary>
        /// The process temperature is out of its range.
        /// </summary>
        ProcessTemperatureRangeWarning = 0x00080000,

        /// <summary>
        /// The ambient (module) temperature is out of its range.
        /// </summary>
        AmbientTemperatureRangeWarning = 0x00100000,

        /// <summary>
        /// The ambient temperature sensor failed.
        /// </summary>
        AmbientTemperatureSensorFailure = 0x00200000,

        /// <summary>
        /// The ambient temperature circuit failed.
        /// </summary>
        AmbientTemperatureCircuitFailure = 0x00400000,

        /// <summary>
        /// The process temperature sensor (RTD) failed.
        /// </summary>
        TemperatureSensorError = 0x00800000,

        /// <summary>
        /// The RTD is short-circuited.
        /// </summary>
        RtdShortCutDetected = 0x01000000,

        /// <summary>
        /// Same value as <see cref="GagePressureSensor"/>: with the absolute pressure bit it shows the static pressure
        /// page's absolute and gage fields, as the polling's mask 12 reads both.
        /// </summary>
        AbsolutePressureLowerTripped = GagePressureSensor,

        /// <summary>
        /// Same value as <see cref="AbsolutePressureSensor"/> (see <see cref="AbsolutePressureLowerTripped"/>).
        /// </summary>
        AbsolutePressureUpperTripped = AbsolutePressureSensor,

        /// <summary>
        /// The density spread is exceeded.
        /// </summary>
        StatusOptionsRhoSpread = 0x08000000,

        /// <summary>
        /// The energy rate is out of its limits.
        /// </summary>
        statusBitEnergylmts = 0x10000000,

        /// <summary>
        /// The module temperature calibration is in progress.
        /// </summary>
        statusBitMdtempcalibration = 0x20000000,

        /// <summary>
        /// The static pressure temperature calibration is in progress.
        /// </summary>
        statusBitSpstempcalibration = 0x40000000,

        /// <summary>
        /// Same value as <see cref="None"/>.
        /// </summary>
        StatusOptionsNone = None,

        /// <summary>
        /// Same value as <see cref="None"/>.
        /// </summary>
        Normal = None,

        /// <summary>
        /// Same value as <see cref="None"/>.
        /// </summary>
        Ok = None,

        /// <summary>
        /// Same value as <see cref="DifferentialPressureSensor"/>.
        /// </summary>
        DpSensorPresent = DifferentialPressureSensor,

        /// <summary>
        /// Same value as <see cref="DifferentialPressureSensor"/>.
        /// </summary>
        DiffPress = DifferentialPressureSensor,

        /// <summary>
        /// Same value as <see cref="DifferentialPressureSensor"/>.
        /// </summary>
        DifferentialPressure = DifferentialPressureSensor,

        /// <summary>
        /// Same value as <see cref="DifferentialPressureSensor"/>.
        /// </summary>
        Differential_Pressure = DifferentialPressureSensor,

        /// <summary>
        /// Same value as <see cref="DifferentialPressureSensor"/>.
        /// </summary>
        IsAvailableDP = DifferentialPressureSensor,

        /// <summary>
        /// Same value as <see cref="AbsolutePressureSensor"/>.
        /// </summary>
        ApSensorPresent = AbsolutePressureSensor,

        /// <summary>
        /// Same value as <see cref="AbsolutePressureSensor"/>.
        /// </summary>
        AbsolutePressure = AbsolutePressureSensor,

        /// <summary>
        /// Same value as <see cref="AbsolutePressureSensor"/>.
        /// </summary>
        AP_Supported_and_AP_Installed = AbsolutePressureSensor,

        /// <summary>
        /// Same value as <see cref="AbsolutePressureSensor"/>.
        /// </summary>
        IsAvailableAbsolutePressure = AbsolutePressureSensor,

        /// <summary>
        /// Same value as <see cref="AbsolutePressureSensor"/>.
        /// </summary>
        StaticPress = AbsolutePressureSensor,

        /// <summary>
        /// Same value as <see cref="AbsolutePressureSensor"/>.
        /// </summary>
        StaticPressureSensor = AbsolutePressureSensor,

        /// <summary>
        /// Same value as <see cref="AbsolutePressureSensor"/>.
        /// </summary>
        Static_Pressure = AbsolutePressureSensor,

        /// <summary>
        /// Same value as <see cref="AbsolutePressureSensor"/>.
        /// </summary>
        Pressure_After_Orifice_Absolute = AbsolutePressureSensor,

        /// <summary>
        /// Same value as <see cref="GagePressureSensor"/>.
        /// </summary>
        GpSensorPresent = GagePressureSensor,

        /// <summary>
        /// Same value as <see cref="GagePressureSensor"/>.
        /// </summary>
        GagePress = GagePressureSensor,

        /// <summary>
        /// Same value as <see cref="GagePressureSensor"/>.
        /// </summary>
        GagePressure = GagePressureSensor,

        /// <summary>
        /// Same value as <see cref="GagePressureSensor"/>.
        /// </summary>
        IsAvailableGaugePressure = GagePressureSensor,

        /// <summary>
        /// Same value as <see cref="TemperatureSensor"/>.
        /// </summary>
        PtSensorPresent = TemperatureSensor,

        /// <summary>
        /// Same value as <see cref="TemperatureSensor"/>.
        /// </summary>
        ProcessTemp = TemperatureSensor,

        /// <summary>
        /// Same value as <see cref="TemperatureSensor"/>.
        /// </summary>
        ProcessTemperature = TemperatureSensor,

        /// <summary>
        /// Same value as <see cref="TemperatureSensor"/>.
        /// </summary>
        Process_Temperature_Variable = TemperatureSensor,

        /// <summary>
        /// Same value as <see cref="TemperatureSensor"/>.
        /// </summary>
        IsAvailableProcessTemp = TemperatureSensor,

        /// <summary>
        /// Same value as <see cref="TemperatureSensor"/>.
        /// </summary>
        TemperatureTransmitters = TemperatureSensor,

        /// <summary>
        /// Same value as <see cref="LcdPresent"/>.
        /// </summary>
        LCD_in_Use = LcdPresent,

        /// <summary>
        /// Same value as <see cref="LcdPresent"/>.
        /// </summary>
        Display = LcdPresent,

        /// <summary>
        /// Same value as <see cref="EnergyFlowAllowed"/>.
        /// </summary>
        EnergyFlowPresent = EnergyFlowAllowed,

        /// <summary>
        /// Same value as <see cref="EnergyFlowAllowed"/>.
        /// </summary>
        Energy = EnergyFlowAllowed,

        /// <summary>
        /// Same value as <see cref="EnergyFlowAllowed"/>.
        /// </summary>
        EnergyRate = EnergyFlowAllowed,

        /// <summary>
        /// Same value as <see cref="EnergyFlowAllowed"/>.
        /// </summary>
        Energy_Rate_in_Use = EnergyFlowAllowed,

        /// <summary>
        /// Same value as <see cref="EnergyFlowAllowed"/>.
        /// </summary>
        IsAvailableEnergyRate = EnergyFlowAllowed,

        /// <summary>
        /// Same value as <see cref="Module_Temperature_in_Use"/>.
        /// </summary>
        OutputTemper = Module_Temperature_in_Use,

        /// <summary>
        /// Same value as <see cref="TemperatureSensorError"/>.
        /// </summary>
        RTD_Failure = TemperatureSensorError,

        /// <summary>
        /// Same value as <see cref="ProcessTemperatureRangeWarning"/>.
        /// </summary>
        statusBitPtempoutoflims = ProcessTemperatureRangeWarning,

        /// <summary>
        /// Same value as <see cref="AmbientTemperatureRangeWarning"/>.
        /// </summary>
        statusBitMedtempoutoflims = AmbientTemperatureRangeWarning,

        /// <summary>
        /// Same value as <see cref="AbsolutePressureUpperTripped"/>.
        /// </summary>
        statusBitStaticoutoflims = AbsolutePressureUpperTripped,

        /// <summary>
        /// Same value as <see cref="Sp_and_Ep_CapCfg"/>.
        /// </summary>
        Fixed = Sp_and_Ep_CapCfg,

        /// <summary>
        /// Same value as <see cref="TemperatureSensorError"/>.
        /// </summary>
        CS = TemperatureSensorError
    }
}
