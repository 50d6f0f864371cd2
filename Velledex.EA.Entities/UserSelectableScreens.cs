using System;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// The screens the local display (LCD) shows, one bit each.
    /// </summary>
    [Flags]
    public enum UserSelectableScreens : ushort
    {
        /// <summary>
        /// No screen.
        /// </summary>
        None = 0,

        /// <summary>
        /// Differential pressure.
        /// </summary>
        DiffPress = 0x0001,

        /// <summary>
        /// Absolute pressure.
        /// </summary>
        AbsolutePress = 0x0002,

        /// <summary>
        /// Gage pressure.
        /// </summary>
        GagePress = 0x0004,

        /// <summary>
        /// Process temperature.
        /// </summary>
        ProcessTemp = 0x0008,

        /// <summary>
        /// Sensor module temperature.
        /// </summary>
        SensorTemp = 0x0010,

        /// <summary>
        /// Flow rate.
        /// </summary>
        FlowRate = 0x0020,

        /// <summary>
        /// Energy rate.
        /// </summary>
        EnergyRate = 0x0040,

        /// <summary>
        /// Totalized flow.
        /// </summary>
        Totalizer = 0x0080,

        /// <summary>
        /// Percent of range of the analog output.
        /// </summary>
        OutputPercent = 0x0100,

        /// <summary>
        /// Same value as <see cref="None"/>.
        /// </summary>
        NoScreens = None,

        /// <summary>
        /// Same value as <see cref="DiffPress"/>.
        /// </summary>
        DiffPressScreen = DiffPress,

        /// <summary>
        /// Same value as <see cref="DiffPress"/>.
        /// </summary>
        DifferentialPressure = DiffPress,

        /// <summary>
        /// Same value as <see cref="AbsolutePress"/>.
        /// </summary>
        AbsolutePressScreen = AbsolutePress,

        /// <summary>
        /// Same value as <see cref="AbsolutePress"/>.
        /// </summary>
        AbsolutePressure = AbsolutePress,

        /// <summary>
        /// Same value as <see cref="GagePress"/>.
        /// </summary>
        GagePressScreen = GagePress,

        /// <summary>
        /// Same value as <see cref="GagePress"/>.
        /// </summary>
        GagePressure = GagePress,

        /// <summary>
        /// Same value as <see cref="GagePress"/>.
        /// </summary>
        GaugePressure = GagePress,

        /// <summary>
        /// Same value as <see cref="ProcessTemp"/>.
        /// </summary>
        ProcessTempScreen = ProcessTemp,

        /// <summary>
        /// Same value as <see cref="ProcessTemp"/>.
        /// </summary>
        ProcessTemperature = ProcessTemp,

        /// <summary>
        /// Same value as <see cref="ProcessTemp"/>.
        /// </summary>
        SensitivityTemperature = ProcessTemp,

        /// <summary>
        /// Same value as <see cref="SensorTemp"/>.
        /// </summary>
        ModuleTempScreen = SensorTemp,

        /// <summary>
        /// Same value as <see cref="SensorTemp"/>.
        /// </summary>
        ModuleTemperature = SensorTemp,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        FlowRateScreen = FlowRate,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        MassFlow = FlowRate,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        VolumeFlow = FlowRate,

        /// <summary>
        /// Same value as <see cref="EnergyRate"/>.
        /// </summary>
        EnergyRateScreen = EnergyRate,

        /// <summary>
        /// Same value as <see cref="Totalizer"/>.
        /// </summary>
        TotalizerScreen = Totalizer,

        /// <summary>
        /// Same value as <see cref="OutputPercent"/>.
        /// </summary>
        OutputScreen = OutputPercent,

        /// <summary>
        /// Same value as <see cref="OutputPercent"/>.
        /// </summary>
        PrimaryActual = OutputPercent
    }
}
