/*
 * Declares the transmitter operations the device logic calls, as properties and as Get and Set
 * methods. Readings come back through out parameters, which every normal return must assign. A ref
 * unit code must hold a value before the call and may be changed by it. Plain array parameters are
 * allocated and sized by the caller, since a method cannot replace them. Several Get methods have
 * a Set partner that takes the same values in the same order. The interface extends IDisposable,
 * so whoever holds an instance should dispose it when done.
 */
using System;
using System.Collections.Generic;
using Velledex.EA.Entities;

namespace Velledex.EA.HartProtocol
{
    /// <summary>
    /// The 3051SMV transmitter as the device logic uses it: Hart3051 talks to it through a HART
    /// modem, OpcHart3051 through the AMS OPC server.
    /// </summary>
    public interface IHart3051Smv : IDisposable
    {
        bool BurstMode { get; set; }

        bool Cancel { get; set; }

        int DeviceIdentificationNumber { get; }

        StatusCodes DeviceStatus { get; }

        DeviceTypeCode DeviceType { get; }

        bool Emulation { get; }

        int FinalAssemblyNumber { get; set; }

        string FlowPrimaryElementString { get; }

        byte HardwareRevision { get; }

        int LastCommand { get; }

        UserSelectableScreens LcdCodes { get; set; }

        string LongTag { get; set; }

        ModeSelect LoopCurrentSignalingState { get; }

        int ManufacturersCode { get; }

        string Message { get; set; }

        byte PollingAddress { get; set; }

        string PortName { get; }

        int PortNumber { get; set; }

        bool PrimaryMaster { get; set; }

        byte SoftwareRevision { get; }

        int TransmitterRevision { get; }

        int UniqueIdentifier { get; }

        int UniversalRevisionNumber { get; }

        CommunicationWarning WarningCode { get; }

        void Connect();

        void Connect(string hartPortName);

        void Disconnect();

        void ControlTotalizer(TotalFlowControl totalizerControl);

        /// <summary>
        /// All four results arrive through out parameters, which a normal return always assigns, so
        /// callers need not initialise them.
        /// </summary>
        void GetAdditionalTransmitterStatus(out StatusCodes status, out DetailedStatus detailedStatus, out ExtendedDeviceStatusCodes extendedStatus, out short deviceOperatingMode);

        /// <summary>
        /// Gives the same four values in the same order as SetAlarmAndSaturationLevels takes them,
        /// so a set that was read can be written back unchanged.
        /// </summary>
        void GetAlarmAndSaturationLevels(out float highAlarmValue, out float lowAlarmValue, out float highSaturationValue, out float lowSaturationValue);

        float GetAtmosphericPressureConfigurationValue(out PressureUnit units);

        /// <summary>
        /// slots is a plain array the caller allocates; the method can fill its elements but cannot
        /// resize or replace it.
        /// </summary>
        void GetBurstModeConfiguration(out ModeSelect burstModeSelect, out BurstCommandNumber commandNumber, DeviceVariableCode[] slots);

        /// <summary>
        /// Returns a, b, c and r0 in the order SetCallendarVanDusenConstants takes them.
        /// </summary>
        void GetCallendarVanDusenConstants(out float a, out float b, out float c, out float r0);

        /// <summary>
        /// unitCode is ref, so the caller must assign it before the call and may find it changed
        /// afterwards.
        /// </summary>
        string GetCustomUnits(DeviceVariableCode deviceVariable, ref UnitsCode unitCode, out float scalingFactor);

        /// <summary>
        /// Gives the upper range before the lower, the order SetPrimaryVariableRangeValues takes
        /// them in; pvRangeUnits is ref and must be set first.
        /// </summary>
        void GetDeviceInformation(out AlarmDirectionCode alarmDirection, out XTransferFunction pvTransfer, ref UnitsCode pvRangeUnits, out float pvUpperRange, out float pvLowerRange,
            out float pvDamping, out SwitchState writeProtectCode, out short privateLabelDistributorCode, out short pvAnalogChannelFlags);

        void GetDeviceVariableInformation(DeviceVariableCode deviceVariable, out int sensorSerialNumber, ref UnitsCode spanUnits, out float upperSensorLimit,
            out float lowerSensorLimit, out float dampingValue, out float minimumSpan, out short deviceVariableClassification);

        void GetDeviceVariableTrimPoints(DeviceVariableCode deviceVariable, ref UnitsCode variableUnits, out float lowerTrimPoint, out float upperTrimPoint);

        /// <summary>
        /// All three arrays come from the caller, so their lengths are fixed before the call.
        /// </summary>
        void GetDeviceVariables(DeviceVariableCode[] slots, UnitsCode[] units, float[] deviceVariables);

        void GetDeviceVariablesWithStatus(DeviceVariableCode[] slots, short[] classifications, UnitsCode[] units, float[] deviceVariables, DeviceVariableStatus[] variableStatus);

        void GetDeviceVariableWithStatus(DeviceVariableCode variable, out short classification, out UnitsCode variableUnit, out float variableValue, out DeviceVariableStatus variableStatus);

        /// <summary>
        /// Unlike the array parameters above, the array here is returned by the method; its type is
        /// the one SetDynamicVariableAssignments takes, so it can be passed back.
        /// </summary>
        DeviceVariableCode[] GetDynamicVariableAssignments();

        void GetFixedProcessTemperatureInformation(out FixedTemperatureMode temperatureMode, out TemperatureUnit temperatureUnits, out float fixedTemperature);

        /// <summary>
        /// The nine values match the parameters of SetFlowConfigurationData in type and in order.
        /// </summary>
        void GetFlowConfigurationData(out FlowSpSensorRequired spSensor, out EnergyFlowAllow energyFlowAllow, out float massFlowUpperSensorLimit, out float volumeFlowUpperSensorLimit,
            out float energyFlowUpperSensorLimit, out float referenceDensity, out float nominalAbsolutePressure, out float flowMinimumRangeSpan, out float energyFlowMinimumRangeSpan);

        void GetFlowConfigurationInformation(out Int32 fluidId, out float innerDiameter);

        void GetFlowIntermediateValues(out float gasExpansionFactor, out float reynoldsNumber, out float thermalExpansionEffects, out float density,
            out float dischargeCoefficient, out float viscosity, out float enthalpy);

        void GetFlowOutputConfiguration(out FlowOutput flowOutput, out PressureUnit lowFlowCutoffUnits, out float lowFlowCutoffPoint);

        void GetLoopCurrentAndPercentOfRange(out float loop, out float percent);

        string GetModelNumberString(ModelStringSelect stringToRead);

        void GetPrimaryVariableTransducerInformation(out int serialNumber, ref UnitsCode sensorUnits, out float upperSensorLimit, out float lowerSensorLimit, out float minimumSensorSpan);

        /// <summary>
        /// The first eight results are, in order, the three arguments of SetStaticDataSet1 followed
        /// by the five of SetStaticDataSet2.
        /// </summary>
        void GetStaticData(out FlangeTypeCode flangeType, out FlangeMaterialCode flangeMaterial, out ORingMaterialCode oRingMaterial, out DrainVentMaterialCode drainVentMaterial,
            out RemSealTypeCode remoteSealType, out RemSealFillFluidCode remoteSealFillFluid, out RemSealIsoMatCode remoteSealIsolatorMaterial, out short numberRemoteSeal,
            out short moduleFillFluid, out short moduleIsolatorMaterial, out short moduleType, out short dpSensorRange, out short spSensorRange, out short moduleConfigurationType,
            out PressCalibrationTypeCode dpSensorCalibrationType, out PressCalibrationTypeCode spSensorCalibrationType, out StatusOptions status);

        /// <summary>
        /// The returned date is nullable, so a caller must check HasValue before using it.
        /// </summary>
        DateTime? GetTagDescriptorAndDate(out string tag, out string descriptor);

        void GetTotalizerInformation(out SwitchState totalizerMode, out FlowSelect totalizerParameter, out float totalizerMaximum, ref UnitsCode totalizerUnits);

        void PerformAnalogOutputFactoryTrimRecall();

        /// <summary>
        /// A Byte[] is an IList&lt;Byte&gt;, so a block read here can be passed straight to
        /// WriteRuntimeFlowConfigurationData.
        /// </summary>
        Byte[] ReadRuntimeFlowConfigurationData(Int16 blockId);

        void RecallDefaultCallendarVanDusenConstants();

        void ResetConfigurationChangedFlag();

        void ResetDeviceVariableTrim(DeviceVariableCode deviceVariable);

        void SetAlarmAndSaturationLevels(float highAlarmValue, float lowAlarmValue, float highSaturationValue, float lowSaturationValue);

        /// <summary>
        /// Takes the units before the pressure, whereas the getter returns the pressure and hands
        /// the units back through out.
        /// </summary>
        void SetAtmosphericPressureConfigurationValue(PressureUnit units, float pressure);

        void SetBurstDeviceVariables(DeviceVariableCode[] variables);

        void SetBurstModeCommandNumber(BurstCommandNumber number);

        void SetCalibrationTypeCode(CalibrationTypeCodeSelect codeSelect, PressCalibrationTypeCode code);

        void SetCallendarVanDusenConstants(float a, float b, float c, float r0);

        void SetCustomUnits(DeviceVariableCode deviceVariable, UnitsCode unitsCode, float scalingFactor, String unitName);

        void SetDeviceNumber(int number);

        void SetDeviceVariable(DeviceVariableCode variable, DeviceVariableCommandCode code, UnitsCode units, float value, DeviceVariableStatus status);

        void SetDeviceVariableDampingValue(DeviceVariableCode deviceVariable, float dampingValue);

        /// <summary>
        /// Sets one trim point per call, chosen by trimPoint, while GetDeviceVariableTrimPoints
        /// reads both at once.
        /// </summary>
        void SetDeviceVariableTrimPoint(DeviceVariableCode deviceVariable, TrimPoint trimPoint, UnitsCode variableUnits, float trimPointValue);

        void SetDeviceVariableUnits(DeviceVariableCode variableCode, UnitsCode variableUnit);

        void SetDynamicVariableAssignments(DeviceVariableCode[] variableSelection);

        void SetFixedCurrentLevel(float currentValue);

        /// <summary>
        /// Takes mode, units and value in the order GetFixedProcessTemperatureInformation returns
        /// them.
        /// </summary>
        void SetFixedProcessTemperatureMode(FixedTemperatureMode mode, TemperatureUnit units, float value);

        void SetFlowConfigurationData(FlowSpSensorRequired spSensor, EnergyFlowAllow energyFlowAllow, float massFlowUpperSensorLimit, float volumeFlowUpperSensorLimit,
            float energyFlowUpperSensorLimit, float referenceDensity, float nominalAbsolutePressure, float flowMinimumRangeSpan, float energyFlowMinimumRangeSpan);

        void SetFlowOutputParameter(FlowOutput flowOutput);

        void SetLowFlowCutoffPoint(PressureUnit units, float cutOffPoint);

        void SetModelNumberString(ModelStringSelect stringToWrite, String model);

        /// <summary>
        /// The loop mode is passed together with the address here; LoopCurrentSignalingState is a
        /// read-only property of the same ModeSelect type.
        /// </summary>
        void SetPollingAddress(byte address, ModeSelect loopMode);

        /// <summary>
        /// The upper range comes before the lower here, the reverse of
        /// SetProcessTemperatureSensorLimits.
        /// </summary>
        void SetPrimaryVariableRangeValues(UnitsCode units, float upperRange, float lowerRange);

        void SetPrimaryVariableUnits(UnitsCode units);

        /// <summary>
        /// The lower limit comes before the upper, opposite to SetPrimaryVariableRangeValues; both
        /// are floats, so swapped arguments still compile.
        /// </summary>
        void SetProcessTemperatureSensorLimits(TemperatureUnit units, float lowerLimit, float upperLimit);

        void SetStaticDataSet1(FlangeTypeCode flangeType, FlangeMaterialCode flangeMaterial, ORingMaterialCode oRingMaterial);

        void SetStaticDataSet2(DrainVentMaterialCode drainVentMaterial, RemSealTypeCode remoteSealType, RemSealFillFluidCode remoteSealFillFluid, RemSealIsoMatCode remoteSealIsolatorMaterial, short numberRemoteSeal);

        void SetTagDescriptorAndDate(string tag, string descriptor, DateTime? date);

        /// <summary>
        /// The value comes before the units, while SetPrimaryVariableRangeValues and
        /// SetLowFlowCutoffPoint put the units first.
        /// </summary>
        void SetTotalizerMaximum(float value, UnitsCode units);

        void SetTotalizerParameter(FlowSelect totalizerParameter);

        void TrimLoopCurrentDacGain(float measuredCurrent);

        void TrimLoopCurrentDacZero(float measuredCurrent);

        void WriteRuntimeFlowConfigurationData(Int16 blockId, IList<Byte> data);
    }
}
