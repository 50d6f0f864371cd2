namespace Velledex.EA.Entities
{
    /// <summary>
    /// Device variable of the transmitter, as numbered in the device variable commands (9, 33, 50, 51,
    /// 53, 54, 55, 79, 105). Codes 0 to 8 are the transmitter's own variables. The primary, secondary,
    /// tertiary and fourth variable names stand for device variables 0 to 3, the order in which the
    /// device lists them (the readers index their value arrays with these codes); SV and the
    /// DeviceVariableCode* names are the flow rate and totalized flow, whose custom units the flow
    /// page and the flow configuration's send read and write under them. 250 and 251 are the
    /// HART "not used" and "none" codes. The combo boxes list every value, so each value must have a
    /// label in DeviceGuiHelpers.DeviceVariableMap or be left out there.
    /// </summary>
    public enum DeviceVariableCode : byte
    {
        /// <summary>
        /// Device variable 0: differential pressure.
        /// </summary>
        DifferentialPressure = 0,

        /// <summary>
        /// Device variable 1: static pressure, absolute.
        /// </summary>
        AbsolutePressure = 1,

        /// <summary>
        /// Device variable 2: static pressure, gage.
        /// </summary>
        GagePressure = 2,

        /// <summary>
        /// Device variable 3: process temperature (the RTD sensor).
        /// </summary>
        ProcessTemperature = 3,

        /// <summary>
        /// Device variable 4: sensor module temperature.
        /// </summary>
        SensorModuleTemperature = 4,

        /// <summary>
        /// Device variable 5: mass or volumetric flow rate.
        /// </summary>
        FlowRate = 5,

        /// <summary>
        /// Device variable 6: energy flow rate.
        /// </summary>
        EnergyRate = 6,

        /// <summary>
        /// Device variable 7: totalized flow.
        /// </summary>
        TotalizedFlow = 7,

        /// <summary>
        /// Device variable 8: scaled variable.
        /// </summary>
        ScaledVariable = 8,

        /// <summary>
        /// Device variable 9: reserved, never offered.
        /// </summary>
        Reserved = 9,

        /// <summary>
        /// HART "not used".
        /// </summary>
        NotUsed = 250,

        /// <summary>
        /// HART "none".
        /// </summary>
        None = 251,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        DP = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        Dp = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        DiffPress = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        DiffPressure = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        Dv0_DiffPress = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        DyPressureVal = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        VarTypeDP = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        V0AppliedDP = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        SV_DifferentialPressure = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        SensorUpperRange = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        PrimaryVariable = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        PrimaryValue = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        PrimaryDeviceVariable = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        DeviceVariableCodePrimaryVariable = FlowRate,

        /// <summary>
        /// Same value as <see cref="DifferentialPressure"/>.
        /// </summary>
        PV = DifferentialPressure,

        /// <summary>
        /// Same value as <see cref="NotUsed"/>.
        /// </summary>
        Undefined = NotUsed,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        AbsPress = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        AbsPressure = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        Absolute = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        AbsoluteStaticPressure = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        Ap = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        PressureAbsolute = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        PressureStaticAbsolute = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        StaticPress = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        StaticPressAbsolute = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        StaticPressure = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        StaticPressureAbsolute = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        StaticPressureUndamped = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        Dv1_StaticPress = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        PV_StaticPressure = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        STATIC = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        Pressure = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        PrimaryRange1Input = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        SecondaryVariable = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        SecondaryValue = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="AbsolutePressure"/>.
        /// </summary>
        SecondaryDeviceVariable = AbsolutePressure,

        /// <summary>
        /// Same value as <see cref="TotalizedFlow"/>.
        /// </summary>
        DeviceVariableCodeSecondaryVariable = TotalizedFlow,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        SV = FlowRate,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        Gage = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        GAUGE = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        GaugePressure = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        GagePress = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        Gp = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        GageStaticPressure = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        GageDifferentialPressure = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        DifferentialPressureStatic = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        Dv2_GageStaticPress = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        PressureGage = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        PressureStaticGage = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        PressureMeasured = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        StaticPressGage = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        StaticPressureGage = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        StaticPressureGageValue = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        StaticPressureGauge = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        StaticPressure2 = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        PrimaryRange2Input = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        TertiaryVariable = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        TertiaryValue = GagePressure,

        /// <summary>
        /// Same value as <see cref="GagePressure"/>.
        /// </summary>
        TertiaryDeviceVariable = GagePressure,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        ProcessTemp = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        ProcessTempertaure = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        Process_Temperature = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        ProcessFluidTemperature = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        ProcessTemperatureValue = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        ProcTempVal = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        Pt = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        GAS_TEMP = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        Temperature = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        TemperatureMeasured = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        TemperatureAtSensor = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        Dv3_SensorTemp = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        TV_PressureAfterOrifice = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        QuaternaryVariable = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        QuaternaryDeviceVariable = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        FourthVariable = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="ProcessTemperature"/>.
        /// </summary>
        SecondaryProcessVariable = ProcessTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        ModuleTemperature = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        ModuleTemp = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        ModuleTempVal = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        ModuleTemperatureValue = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        MODULE_TEMP = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        SensorTemperature = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        SensorTemp = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        St = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        TemperatureAtModule = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        TransmitterTemperature = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        TransmitterElectronics = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        ElectronicsTemperature = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        OutputTemperature = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="SensorModuleTemperature"/>.
        /// </summary>
        Dv4_ModuleTemp = SensorModuleTemperature,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        Flow = FlowRate,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        FLOW = FlowRate,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        FlowOutput = FlowRate,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        FlowVariable = FlowRate,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        MassFlow = FlowRate,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        MassFlowRate = FlowRate,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        MassRate = FlowRate,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        VolumeFlowRate = FlowRate,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        Volumetric = FlowRate,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        VolumetricFlow = FlowRate,

        /// <summary>
        /// Same value as <see cref="FlowRate"/>.
        /// </summary>
        Dv5_FlowRate = FlowRate,

        /// <summary>
        /// Same value as <see cref="EnergyRate"/>.
        /// </summary>
        Energy = EnergyRate,

        /// <summary>
        /// Same value as <see cref="EnergyRate"/>.
        /// </summary>
        EnergyFlow = EnergyRate,

        /// <summary>
        /// Same value as <see cref="EnergyRate"/>.
        /// </summary>
        EnergyFlowRate = EnergyRate,

        /// <summary>
        /// Same value as <see cref="EnergyRate"/>.
        /// </summary>
        EnergyFlowVariable = EnergyRate,

        /// <summary>
        /// Same value as <see cref="EnergyRate"/>.
        /// </summary>
        UserEnergyFlow = EnergyRate,

        /// <summary>
        /// Same value as <see cref="EnergyRate"/>.
        /// </summary>
        Ef = EnergyRate,

        /// <summary>
        /// Same value as <see cref="EnergyRate"/>.
        /// </summary>
        HEAT_FLOW = EnergyRate,

        /// <summary>
        /// Same value as <see cref="EnergyRate"/>.
        /// </summary>
        Dv6_EnergyRate = EnergyRate,

        /// <summary>
        /// Same value as <see cref="TotalizedFlow"/>.
        /// </summary>
        Totalizer = TotalizedFlow,

        /// <summary>
        /// Same value as <see cref="TotalizedFlow"/>.
        /// </summary>
        Totalized = TotalizedFlow,

        /// <summary>
        /// Same value as <see cref="TotalizedFlow"/>.
        /// </summary>
        TotalizerValue = TotalizedFlow,

        /// <summary>
        /// Same value as <see cref="TotalizedFlow"/>.
        /// </summary>
        TotalizedFlowVariable = TotalizedFlow,

        /// <summary>
        /// Same value as <see cref="TotalizedFlow"/>.
        /// </summary>
        TotalFlow = TotalizedFlow,

        /// <summary>
        /// Same value as <see cref="TotalizedFlow"/>.
        /// </summary>
        TotalFlowRate = TotalizedFlow,

        /// <summary>
        /// Same value as <see cref="TotalizedFlow"/>.
        /// </summary>
        FlowTotal = TotalizedFlow,

        /// <summary>
        /// Same value as <see cref="TotalizedFlow"/>.
        /// </summary>
        TOTALIZER = TotalizedFlow,

        /// <summary>
        /// Same value as <see cref="TotalizedFlow"/>.
        /// </summary>
        Tf = TotalizedFlow,

        /// <summary>
        /// Same value as <see cref="TotalizedFlow"/>.
        /// </summary>
        PVT = TotalizedFlow,

        /// <summary>
        /// Same value as <see cref="TotalizedFlow"/>.
        /// </summary>
        Dv7_TotalizedDP = TotalizedFlow,

        /// <summary>
        /// Same value as <see cref="Reserved"/>.
        /// </summary>
        BDL = Reserved,

        /// <summary>
        /// Same value as <see cref="Reserved"/>.
        /// </summary>
        SL = Reserved,

        /// <summary>
        /// Same value as <see cref="Reserved"/>.
        /// </summary>
        IchannelVariable = Reserved,

        /// <summary>
        /// Same value as <see cref="Reserved"/>.
        /// </summary>
        LoopCurrent = Reserved,

        /// <summary>
        /// Same value as <see cref="NotUsed"/>.
        /// </summary>
        NotUsedBurstCode = NotUsed,

        /// <summary>
        /// Same value as <see cref="None"/>.
        /// </summary>
        Field251 = None
    }

    /// <summary>
    /// The one name of each device variable code, as the variable labels take it
    /// (DeviceGuiHelpers.GetVariableName splits it into words). Enum.ToString returns any one of
    /// the names of a value, and most values above have many.
    /// </summary>
    public static class DeviceVariableCodeName
    {
        /// <summary>
        /// The name of the code; a number that no code has is written as a number, as ToString does.
        /// </summary>
        public static string Of(DeviceVariableCode code)
        {
            switch (code)
            {
                case DeviceVariableCode.DiffPress: return nameof(DeviceVariableCode.DiffPress);
                case DeviceVariableCode.StaticPress: return nameof(DeviceVariableCode.StaticPress);
                case DeviceVariableCode.StaticPressGage: return nameof(DeviceVariableCode.StaticPressGage);
                case DeviceVariableCode.ProcessTemp: return nameof(DeviceVariableCode.ProcessTemp);
                case DeviceVariableCode.ModuleTemp: return nameof(DeviceVariableCode.ModuleTemp);
                case DeviceVariableCode.FlowRate: return nameof(DeviceVariableCode.FlowRate);
                case DeviceVariableCode.EnergyRate: return nameof(DeviceVariableCode.EnergyRate);
                case DeviceVariableCode.Totalized: return nameof(DeviceVariableCode.Totalized);
                case DeviceVariableCode.ScaledVariable: return nameof(DeviceVariableCode.ScaledVariable);
                case DeviceVariableCode.Reserved: return nameof(DeviceVariableCode.Reserved);
                case DeviceVariableCode.NotUsed: return nameof(DeviceVariableCode.NotUsed);
                case DeviceVariableCode.None: return nameof(DeviceVariableCode.None);
                default: return ((byte)code).ToString();
            }
        }
    }
}
