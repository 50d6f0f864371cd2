using Velledex.EA.Entities;

namespace Velledex.EA.Communication
{
    /// <summary>
    /// Names the device logic uses for the bits of the field device status byte (StatusCodes).
    /// </summary>
    internal static class DeviceStatusFlags
    {
        public const StatusCodes
            PvOutOfLimits = StatusCodes.PrimaryVariableOutOfLimits,
            SensorStatusError = StatusCodes.SecondaryVariableOutOfLimits,
            AnalogChannelSaturated = StatusCodes.AnalogOutputSaturated,
            AnalogChannelFixed = StatusCodes.AnalogOutputFixed,
            ExtendedDeviceStatus = StatusCodes.MoreDevStatusAvailable,
            ColdStart = StatusCodes.ColdStart,
            ConfigurationChange = StatusCodes.ConfigurationChanged,
            CharacterizationError = StatusCodes.FieldDeviceMalfunction;
    }

    /// <summary>
    /// Names the device logic uses for the bits of the detailed status of command 48 (DetailedStatus).
    /// </summary>
    internal static class DeviceDetailedStatusFlags
    {
        public const DetailedStatus
            NonVolativeMemoryError = DetailedStatus.NonVolativeMemoryError,
            NonVolativeMemoryWarning = DetailedStatus.NonVolativeMemoryWarning,
            FeatureBoardError = DetailedStatus.FeatureBoardIdentificationError,
            FeatureBoardCommError = DetailedStatus.FeatureBoardCommunicationFault,
            SensorModuleCommFailure = DetailedStatus.ModuleComunicationFault,
            ProcessTempSensorFailure = DetailedStatus.ProcessTemperatureSensorFault,
            DifferentialPressureSensorMissing = DetailedStatus.SensorMissing,
            StaticPressureSensorMissing = DetailedStatus.StaticPressureSensorMissing,
            KFactorUpdateError = DetailedStatus.LcdUpdateError,
            SensorDataCalcError = DetailedStatus.FlowConfigDownloadFailure,
            InvalidAuxReadings = DetailedStatus.EnergyRatePVNotValid,
            SensorModuleTempOutOfLimit = DetailedStatus.ModuleTemperatureOutofLimits,
            DifferentialPressOutOfLimits = DetailedStatus.DifferentialPressureOutofLimits,
            StaticPressOutOfLimits = DetailedStatus.StaticPressureOutofLimits,
            ProcessTempOutOfLimits = DetailedStatus.ProcessTemperatureOutofLimits,
            FlowRateOutOfLimits = DetailedStatus.FlowRateOutofLimits,
            EnergyFlowRatesOutOfLimits = DetailedStatus.EnergyRateOutofLimits,
            ReverseFlowDetected = DetailedStatus.ReverseFlowDetected,
            UpdatingFlowConfiguration = DetailedStatus.UpdatingFlowConfig,
            SensorModuleIncompatibility = DetailedStatus.SensorModuleIncompatibility;

        /// <summary>
        /// DetailedStatus has no name for it: the bit that MainFrame.OnDevStatusChanged reads as the
        /// sensor module failure.
        /// </summary>
        public const DetailedStatus SensorModuleFailure = (DetailedStatus)0x0008;
    }

    /// <summary>
    /// Names the device logic uses for the bits of the extended device status (ExtendedDeviceStatusCodes).
    /// </summary>
    internal static class DeviceExtendedStatusFlags
    {
        public const ExtendedDeviceStatusCodes
            FieldDeviceAlert = ExtendedDeviceStatusCodes.StatusMaintenanceRequired,
            DeviceVariableAlert = ExtendedDeviceStatusCodes.StatusDeviceVariableAlert;
    }
}
