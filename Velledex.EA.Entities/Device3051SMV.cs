/*
 * Keeps the whole parameter set of one transmitter in a single shared object, created on the first
 * read of Instance. Each parameter lives in a DeviceProperty behind a getter-only property. The
 * constructor builds the dependency table, flags the live readings as Dynamic, fills the
 * per-variable limit table and then subscribes to each eligible parameter, in that order, because
 * subscription reads the Dynamic flags. An edit to a subscribed parameter raises
 * DevicePropertyChanged and, while offline, may copy a limit between the primary mapping and the
 * mapped variable. ResetToDefault, Changed, AvoidPropertyChanged and NotifyAllProperties each walk
 * one reflected property list, IsOnline clears live readings when the connection drops, and
 * ConvertUnits maps device unit codes to calculation-library units.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;
using System.Collections;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Single shared parameter model of the transmitter. Each parameter is a DeviceProperty in a
    /// readonly field with a getter-only public property. Reflection over the public properties
    /// drives subscription, reset, change detection and notification, so a new parameter takes part
    /// in these only if it has a public getter.
    /// </summary>
    public class Device3051SMV : Device, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Holds the single object created by Instance.
        /// </summary>
        private static Device3051SMV instance;

        /// <summary>
        /// The special value to signal that custom conversion factor is not in use.
        /// </summary>
        public const int CustomUnitValueNotUse = 250;

        #endregion Fields

        #region Private Fields

        # region Identifications

        /// <summary>
        /// The second argument is the property name, and the filters match on substrings of it:
        /// "Lcd", "Status", "Energy", "DiffPress", "StaticPress", "ProcessTemp", "FixedTemp" and
        /// "ModuleTemp". Renaming a name string therefore changes which edits are subscribed,
        /// tracked and counted. That name is what matters, not the field name; for example,
        /// flowRateStatus is named "FlowRateStatusCode".
        /// </summary>
        private readonly DeviceProperty<string> tag=new DeviceProperty<string>("", "Tag");
        /// <summary>
        /// String parameters start empty, while nearly every enum and number parameter starts as
        /// null. Only the bool flags, the four plain int parameters, FlowRateOutput and
        /// TotalizerSelection start with a concrete value.
        /// </summary>
        private readonly DeviceProperty<string> longTag=new DeviceProperty<string>("", "LongTag");
        /// <summary>
        /// Nullable, so the value stays empty until it is read. No identification name, Tag and
        /// LongTag included, contains a filter substring, so each of these is subscribed and its
        /// edits count toward Changed whether the device is offline or online.
        /// </summary>
        private readonly DeviceProperty<ManufacturerCode?> identificationManufacturer=new DeviceProperty<ManufacturerCode?>(null, "IdentificationManufacturer");
        private readonly DeviceProperty<DeviceTypeCode?> identificationModel=new DeviceProperty<DeviceTypeCode?>(null, "IdentificationModel");
        private readonly DeviceProperty<int?> identificationTransmitterSerialNumber=new DeviceProperty<int?>(null, "IdentificationTransmitterSerialNumber");
        private readonly DeviceProperty<int?> identificationModuleSerialNumber = new DeviceProperty<int?>(null, "IdentificationModuleSerialNumber");
        private readonly DeviceProperty<int?> identificationFeatureboardSerialNumber = new DeviceProperty<int?>(null, "IdentificationFeatureboardSerialNumber");
        private readonly DeviceProperty<SwitchState?> identificationWriteProtect=new DeviceProperty<SwitchState?>(null, "IdentificationWriteProtect");
        /// <summary>
        /// The date is a nullable DateTime like the other identification values, so an unread date
        /// stays null rather than holding DateTime's default.
        /// </summary>
        private readonly DeviceProperty<DateTime?> identificationDate=new DeviceProperty<DateTime?>(null, "IdentificationDate");
        private readonly DeviceProperty<string> identificationDescriptor=new DeviceProperty<string>("", "IdentificationDescriptor");
        private readonly DeviceProperty<string> identificationMessage = new DeviceProperty<string>("", "IdentificationMessage");
        private readonly DeviceProperty<string> identificationModelNumber1 = new DeviceProperty<string>("", "IdentificationModelNumber1");
        private readonly DeviceProperty<string> identificationModelNumber2 = new DeviceProperty<string>("", "IdentificationModelNumber2");
        private readonly DeviceProperty<string> identificationModelNumber3 = new DeviceProperty<string>("", "IdentificationModelNumber3");
        private readonly DeviceProperty<string> identificationModelNumber4 = new DeviceProperty<string>("", "IdentificationModelNumber4");
        /// <summary>
        /// The four revision numbers are nullable ints with no relation entries; an edit to one
        /// raises DevicePropertyChanged and changes nothing else here.
        /// </summary>
        private readonly DeviceProperty<int?> identificationUniversalRev = new DeviceProperty<int?>(null, "IdentificationUniversalRev");
        private readonly DeviceProperty<int?> identificationDeviceRev = new DeviceProperty<int?>(null, "IdentificationDeviceRev");
        private readonly DeviceProperty<int?> identificationSoftwareRev = new DeviceProperty<int?>(null, "IdentificationSoftwareRev");
        private readonly DeviceProperty<int?> identificationHardwareRev = new DeviceProperty<int?>(null, "IdentificationHardwareRev");

        # endregion Identifications

        # region Alarm

        /// <summary>
        /// No alarm name contains a filter substring, so all five alarm parameters are subscribed
        /// and their edits count toward Changed in every online state, whatever AuxStatusDataStatus
        /// reports.
        /// </summary>
        private readonly DeviceProperty<AlarmDirectionCode?> alarmDirection=new DeviceProperty<AlarmDirectionCode?>(null, "AlarmDirection");
        /// <summary>
        /// The current and saturation values are nullable doubles that take part in no relation
        /// list, so editing one never writes another parameter.
        /// </summary>
        private readonly DeviceProperty<double?> alarmHighCurrent=new DeviceProperty<double?>(null, "AlarmHighCurrent");
        private readonly DeviceProperty<double?> alarmLowCurrent=new DeviceProperty<double?>(null, "AlarmLowCurrent");
        private readonly DeviceProperty<double?> alarmHighSaturation=new DeviceProperty<double?>(null, "AlarmHighSaturation");
        private readonly DeviceProperty<double?> alarmLowSaturation=new DeviceProperty<double?>(null, "AlarmLowSaturation");

        # endregion Alarm

        # region LCD

        /// <summary>
        /// A bool parameter is subscribed only when its name contains "Lcd", so all nine in this
        /// group raise DevicePropertyChanged. Online, each one also needs LcdPresent, and some need
        /// a second flag matched by another part of the name.
        /// </summary>
        private readonly DeviceProperty<bool> lcdDiffPress=new DeviceProperty<bool>(false, "LcdDiffPress");
        private readonly DeviceProperty<bool> lcdAbsolutePress=new DeviceProperty<bool>(false, "LcdAbsolutePress");
        private readonly DeviceProperty<bool> lcdGagePress=new DeviceProperty<bool>(false, "LcdGagePress");
        private readonly DeviceProperty<bool> lcdProcessTemp=new DeviceProperty<bool>(false, "LcdProcessTemp");
        private readonly DeviceProperty<bool> lcdModuleTemp=new DeviceProperty<bool>(false, "LcdModuleTemp");
        /// <summary>
        /// LcdFlowRate, LcdTotalizer and LcdOutputPercent match no filter other than "Lcd", so
        /// online they need only LcdPresent.
        /// </summary>
        private readonly DeviceProperty<bool> lcdFlowRate=new DeviceProperty<bool>(false, "LcdFlowRate");
        private readonly DeviceProperty<bool> lcdEnergyRate=new DeviceProperty<bool>(false, "LcdEnergyRate");
        private readonly DeviceProperty<bool> lcdTotalizer=new DeviceProperty<bool>(false, "LcdTotalizer");
        private readonly DeviceProperty<bool> lcdOutputPercent=new DeviceProperty<bool>(false, "LcdOutputPercent");

        # endregion LCD

        # region Comm

        /// <summary>
        /// The comm parameters match no filter substring, so they are subscribed and counted in
        /// every state. CommPollingAddress is a DeviceProperty apart from the plain DeviceAddress
        /// property, and nothing in this class copies one to the other.
        /// </summary>
        private readonly DeviceProperty<int?> commPollingAddress=new DeviceProperty<int?>(null, "CommPollingAddress");
        private readonly DeviceProperty<ModeSelect?> commLoopMode=new DeviceProperty<ModeSelect?>(null, "CommLoopMode");
        private readonly DeviceProperty<SwitchState?> commBurstEnable=new DeviceProperty<SwitchState?>(null, "CommBurstEnable");
        private readonly DeviceProperty<BurstCommandNumber?> commBurstOption=new DeviceProperty<BurstCommandNumber?>(null, "CommBurstOption");
        /// <summary>
        /// The burst slots hold the same DeviceVariableCode values as the variable mappings. They
        /// are neither relation keys nor read by PvUnit or SvUnit, so changing a slot updates
        /// nothing else here.
        /// </summary>
        private readonly DeviceProperty<DeviceVariableCode?> commBurstSlot0=new DeviceProperty<DeviceVariableCode?>(null, "CommBurstSlot0");
        private readonly DeviceProperty<DeviceVariableCode?> commBurstSlot1=new DeviceProperty<DeviceVariableCode?>(null, "CommBurstSlot1");
        private readonly DeviceProperty<DeviceVariableCode?> commBurstSlot2=new DeviceProperty<DeviceVariableCode?>(null, "CommBurstSlot2");
        private readonly DeviceProperty<DeviceVariableCode?> commBurstSlot3=new DeviceProperty<DeviceVariableCode?>(null, "CommBurstSlot3");

        # endregion Comm

        # region Materials

        /// <summary>
        /// Sensor, flange, seal and fluid choices are nullable enums with no relation entries; they
        /// are plain subscribed parameters.
        /// </summary>
        private readonly DeviceProperty<SensorCode?> matlSensorType=new DeviceProperty<SensorCode?>(null, "MatlSensorType");
        private readonly DeviceProperty<SensorConfigCode?> matlSensorConfig=new DeviceProperty<SensorConfigCode?>(null, "MatlSensorConfig");

        private readonly DeviceProperty<SensorIsolatorMaterialCode?> matlIsolatorMaterial=new DeviceProperty<SensorIsolatorMaterialCode?>(null, "MatlIsolatorMaterial");
        private readonly DeviceProperty<SensorFillFluidCode?> matlFillFluid=new DeviceProperty<SensorFillFluidCode?>(null, "MatlFillFluid");
        private readonly DeviceProperty<FlangeTypeCode?> matlConnector=new DeviceProperty<FlangeTypeCode?>(null, "MatlConnector");
        private readonly DeviceProperty<FlangeMaterialCode?> matlConnectorMaterial=new DeviceProperty<FlangeMaterialCode?>(null, "MatlConnectorMaterial");
        private readonly DeviceProperty<ORingMaterialCode?> matlORingMaterial=new DeviceProperty<ORingMaterialCode?>(null, "MatlORingMaterial");
        private readonly DeviceProperty<DrainVentMaterialCode?> matlDrainVentMaterial=new DeviceProperty<DrainVentMaterialCode?>(null, "MatlDrainVentMaterial");
        
        /// <summary>
        /// MatlRemSealNumber is a nullable int, so an unread count is null rather than zero.
        /// </summary>
        private readonly DeviceProperty<int?> matlRemSealNumber=new DeviceProperty<int?>(null, "MatlRemSealNumber");
        private readonly DeviceProperty<RemSealTypeCode?> matlRemSealType = new DeviceProperty<RemSealTypeCode?>(null, "MatlRemSealType");
        private readonly DeviceProperty<RemSealIsoMatCode?> matlRemSealIsoMaterial=new DeviceProperty<RemSealIsoMatCode?>(null, "MatlRemSealIsoMaterial");
        private readonly DeviceProperty<RemSealFillFluidCode?> matlRemSealFillFluid=new DeviceProperty<RemSealFillFluidCode?>(null, "MatlRemSealFillFluid");

        /// <summary>
        /// These four are bools without "Lcd" in their names, so they are never subscribed and
        /// never make Changed true. ResetToDefault, the Changed setter, AvoidPropertyChanged and
        /// NotifyAllProperties still reach them, since those loops do not filter.
        /// </summary>
        private readonly DeviceProperty<bool> matlSensorDP=new DeviceProperty<bool>(false, "MatlSensorDP");
        private readonly DeviceProperty<bool> matlSensorAP=new DeviceProperty<bool>(false, "MatlSensorAP");
        private readonly DeviceProperty<bool> matlSensorGP=new DeviceProperty<bool>(false, "MatlSensorGP");
        private readonly DeviceProperty<bool> matlSensorPT=new DeviceProperty<bool>(false, "MatlSensorPT");

        # endregion Materials

        # region PV: Flow Rate

        /// <summary>
        /// Listed in VarInfo under FlowOutput and named as a dependent by FlowRateUnitCode and
        /// FlowRateOutput. It is flagged Dynamic and set to null when the device goes offline.
        /// </summary>
        private readonly DeviceProperty<double?> flowRateValue=new DeviceProperty<double?>(null, "FlowRateValue");
        /// <summary>
        /// Starts as MassFlow, and ResetToDefault forces it back to that value.
        /// </summary>
        private readonly DeviceProperty<FlowOutput?> flowRateOutput=new DeviceProperty<FlowOutput?>(FlowOutput.MassFlow, "FlowRateOutput");
        /// <summary>
        /// A plain int starting at 0, so unlike the nullable unit codes it is never empty. The
        /// totalizer unit codes follow the same pattern.
        /// </summary>
        private readonly DeviceProperty<int> flowRateUnitCode=new DeviceProperty<int>(0, "FlowRateUnitCode");
        /// <summary>
        /// Damping values match no relation key or target list, so an edit to one never starts a
        /// linked update. The energy, differential and static damping values behave the same way.
        /// </summary>
        private readonly DeviceProperty<double?> flowRateDamping=new DeviceProperty<double?>(null, "FlowRateDamping");
        /// <summary>
        /// A nullable int, unlike TotalizerCustomUnitCode, which is a plain int starting at 0. It
        /// is a relation key, a dependent of FlowRateOutput and an entry in the unit list.
        /// </summary>
        private readonly DeviceProperty<int?> flowRateCustomUnitCode=new DeviceProperty<int?>(null, "FlowRateCustomUnitCode");
        private readonly DeviceProperty<string> flowRateCustomUnitLabel=new DeviceProperty<string>("", "FlowRateCustomUnitLabel");
        /// <summary>
        /// A relation key whose list names the flow limits, the output ranges and the primary
        /// limits. UpdateRefreshRelations accepts it as a key but has no branch that writes for it.
        /// </summary>
        private readonly DeviceProperty<double?> flowRateCustomFactor=new DeviceProperty<double?>(null, "FlowRateCustomFactor");
        private readonly DeviceProperty<DeviceVariableStatus?> flowRateStatus=new DeviceProperty<DeviceVariableStatus?>(null, "FlowRateStatusCode");
        /// <summary>
        /// One of the flow limits VarInfo exposes for FlowOutput. While VarMapPrimary is
        /// FlowOutput, an offline edit here is copied into VarMapPrimaryUSL, and a primary
        /// upper-limit edit is copied back.
        /// </summary>
        private readonly DeviceProperty<double?> flowRateUSL=new DeviceProperty<double?>(null, "FlowRateUSL");
        private readonly DeviceProperty<double?> flowRateLSL=new DeviceProperty<double?>(null, "FlowRateLSL");
        /// <summary>
        /// Given to VarInfo under FlowOutput, but no code in this class copies a minimum span into
        /// VarMapPrimaryMinimumSpan.
        /// </summary>
        private readonly DeviceProperty<double?> flowRateMinimumSpan=new DeviceProperty<double?>(null, "FlowRateMinimumSpan");

        /// <summary>
        /// Flagged Dynamic and set to null when the device goes offline. It is in no relation list
        /// and has no VarInfo entry.
        /// </summary>
        private readonly DeviceProperty<double?> flowEnthalpy=new DeviceProperty<double?>(null, "FlowEnthalpy");

        # endregion PV: Flow Rate

        # region SV: Energy Rate

        /// <summary>
        /// Listed in VarInfo under EnergyFlow, flagged Dynamic and set to null when the device goes
        /// offline.
        /// </summary>
        private readonly DeviceProperty<double?> energyRateValue=new DeviceProperty<double?>(null, "EnergyRateValue");
        /// <summary>
        /// Online, a name with "Energy" counts toward Changed only when AuxStatusDataStatus holds
        /// EnergyFlowAllowed. That covers this unit and the damping, custom settings and limits
        /// below. PvUnit returns this property when EnergyFlow is mapped.
        /// </summary>
        private readonly DeviceProperty<EnergyFlowUnit?> energyRateUnitCode=new DeviceProperty<EnergyFlowUnit?>(null, "EnergyRateUnitCode");
        private readonly DeviceProperty<double?> energyRateDamping=new DeviceProperty<double?>(null, "EnergyRateDamping");
        /// <summary>
        /// Typed EnergyFlowUnit?, like EnergyRateUnitCode, whereas the flow and totalizer custom
        /// unit codes are ints.
        /// </summary>
        private readonly DeviceProperty<EnergyFlowUnit?> energyRateCustomUnitCode=new DeviceProperty<EnergyFlowUnit?>(null, "EnergyRateCustomUnitCode");
        private readonly DeviceProperty<string> energyRateCustomUnitLabel=new DeviceProperty<string>("", "EnergyRateCustomUnitLabel");
        private readonly DeviceProperty<double?> energyRateCustomFactor=new DeviceProperty<double?>(null, "EnergyRateCustomFactor");
        private readonly DeviceProperty<DeviceVariableStatus?> energyRateStatus=new DeviceProperty<DeviceVariableStatus?>(null, "EnergyRateStatusCode");
        /// <summary>
        /// While VarMapPrimary is EnergyFlow, an offline edit here is copied into VarMapPrimaryUSL,
        /// and a primary upper-limit edit is copied back. The energy lower limit is not a relation
        /// key and is never mirrored.
        /// </summary>
        private readonly DeviceProperty<double?> energyRateUSL=new DeviceProperty<double?>(null, "EnergyRateUSL");
        private readonly DeviceProperty<double?> energyRateLSL=new DeviceProperty<double?>(null, "EnergyRateLSL");
        private readonly DeviceProperty<double?> energyRateMinimumSpan=new DeviceProperty<double?>(null, "EnergyRateMinimumSpan");

        # endregion SV: Energy Rate

        # region V3: Differential Pressure

        /// <summary>
        /// Listed in VarInfo under DifferentialPressure, flagged Dynamic and cleared when the
        /// device goes offline.
        /// </summary>
        private readonly DeviceProperty<double?> diffPressValue=new DeviceProperty<double?>(null, "DiffPressValue");
        /// <summary>
        /// Online, every name containing "DiffPress" counts only when DpSensorPresent is set.
        /// PvUnit returns this property when DifferentialPressure is mapped.
        /// </summary>
        private readonly DeviceProperty<PressureUnit?> diffPressUnitCode=new DeviceProperty<PressureUnit?>(null, "DiffPressUnitCode");
        private readonly DeviceProperty<double?> diffPressDamping=new DeviceProperty<double?>(null, "DiffPressDamping");
        /// <summary>
        /// Named as dependent by both DiffPressUnitCode and DiffPressLowCutoffUnitCode, so a change
        /// to either unit lists it.
        /// </summary>
        private readonly DeviceProperty<double?> diffPressLowCutoff=new DeviceProperty<double?>(null, "DiffPressLowCutoff");
        /// <summary>
        /// The cutoff has its own unit, kept apart from DiffPressUnitCode. It is a relation key, an
        /// entry in the unit list and itself a dependent of the differential pressure unit.
        /// </summary>
        private readonly DeviceProperty<PressureUnit?> diffPressLowCutoffUnitCode=new DeviceProperty<PressureUnit?>(null, "DiffPressLowCutoffUnitCode");
        private readonly DeviceProperty<DeviceVariableStatus?> diffPressStatus=new DeviceProperty<DeviceVariableStatus?>(null, "DiffPressStatusCode");
        private readonly DeviceProperty<double?> diffPressUSL=new DeviceProperty<double?>(null, "DiffPressUSL");
        private readonly DeviceProperty<double?> diffPressLSL=new DeviceProperty<double?>(null, "DiffPressLSL");
        private readonly DeviceProperty<double?> diffPressMinimumSpan=new DeviceProperty<double?>(null, "DiffPressMinimumSpan");
        /// <summary>
        /// The calibration type and trims take part in no VarInfo entry. The trims are dependents
        /// of the differential pressure unit, not keys.
        /// </summary>
        private readonly DeviceProperty<PressCalibrationTypeCode?> diffPressCalibrationType=new DeviceProperty<PressCalibrationTypeCode?>(null, "DiffPressCalibrationType");
        private readonly DeviceProperty<double?> diffPressLowerTrim=new DeviceProperty<double?>(null, "DiffPressLowerTrim");
        private readonly DeviceProperty<double?> diffPressUpperTrim=new DeviceProperty<double?>(null, "DiffPressUpperTrim");

        # endregion V3: Differential Pressure

        # region V4: Static Pressure

        /// <summary>
        /// Listed in VarInfo under AbsolutePressure, flagged Dynamic and cleared on going offline.
        /// StaticPressGageValue below is handled the same way under GagePressure.
        /// </summary>
        private readonly DeviceProperty<double?> staticPressAbsoluteValue=new DeviceProperty<double?>(null, "StaticPressAbsoluteValue");
        private readonly DeviceProperty<double?> staticPressGageValue=new DeviceProperty<double?>(null, "StaticPressGageValue");
        /// <summary>
        /// The absolute and gage sides each have their own unit code, limits and status, but they
        /// share one damping value and one pair of trims. Both unit lists name those shared trims
        /// as dependents.
        /// </summary>
        private readonly DeviceProperty<PressureUnit?> staticPressAbsoluteUnitCode=new DeviceProperty<PressureUnit?>(null, "StaticPressAbsoluteUnitCode");
        private readonly DeviceProperty<PressureUnit?> staticPressGageUnitCode=new DeviceProperty<PressureUnit?>(null, "StaticPressGageUnitCode");
        /// <summary>
        /// Online, any "StaticPress" name, this shared damping included, counts only when a gage or
        /// absolute sensor flag is set.
        /// </summary>
        private readonly DeviceProperty<double?> staticPressDamping=new DeviceProperty<double?>(null, "StaticPressDamping");
        private readonly DeviceProperty<DeviceVariableStatus?> staticPressAbsoluteStatus=new DeviceProperty<DeviceVariableStatus?>(null, "StaticPressAbsoluteStatusCode");
        private readonly DeviceProperty<double?> staticPressAbsoluteUSL=new DeviceProperty<double?>(null, "StaticPressAbsoluteUSL");
        private readonly DeviceProperty<double?> staticPressAbsoluteLSL=new DeviceProperty<double?>(null, "StaticPressAbsoluteLSL");
        private readonly DeviceProperty<double?> staticPressAbsoluteMinimumSpan=new DeviceProperty<double?>(null, "StaticPressAbsoluteMinimumSpan");
        private readonly DeviceProperty<DeviceVariableStatus?> staticPressGageStatus=new DeviceProperty<DeviceVariableStatus?>(null, "StaticPressGageStatusCode");
        private readonly DeviceProperty<double?> staticPressGageUSL=new DeviceProperty<double?>(null, "StaticPressGageUSL");
        private readonly DeviceProperty<double?> staticPressGageLSL=new DeviceProperty<double?>(null, "StaticPressGageLSL");
        private readonly DeviceProperty<double?> staticPressGageMinimumSpan=new DeviceProperty<double?>(null, "StaticPressGageMinimumSpan");
        /// <summary>
        /// Not Dynamic, so unlike the absolute and gage readings it survives going offline and its
        /// edits count toward Changed. Its relation list ties it to both static ranges.
        /// </summary>
        private readonly DeviceProperty<double?> staticPressAtmosphericValue=new DeviceProperty<double?>(null, "StaticPressAtmosphericValue");
        /// <summary>
        /// A dependent of the absolute unit and an entry in the unit list, but not a key, so
        /// editing it starts no linked update.
        /// </summary>
        private readonly DeviceProperty<PressureUnit?> staticPressAtmosphericUnitCode=new DeviceProperty<PressureUnit?>(null, "StaticPressAtmosphericUnitCode");
        private readonly DeviceProperty<double?> staticPressLowerTrim=new DeviceProperty<double?>(null, "StaticPressLowerTrim");
        private readonly DeviceProperty<double?> staticPressUpperTrim=new DeviceProperty<double?>(null, "StaticPressUpperTrim");
        private readonly DeviceProperty<PressCalibrationTypeCode?> staticPressCalibrationType=new DeviceProperty<PressCalibrationTypeCode?>(null, "StaticPressCalibrationType");

        # endregion V4: Static Pressure

        # region V2: Process Temperature

        /// <summary>
        /// Listed in VarInfo under ProcessTemperature, flagged Dynamic and cleared on going
        /// offline. Online, every "ProcessTemp" name counts only when PtSensorPresent is set.
        /// </summary>
        private readonly DeviceProperty<double?> processTempValue=new DeviceProperty<double?>(null, "ProcessTempValue");
        /// <summary>
        /// Typed TemperatureUnit?, while RTDTempUnitCode below is a separate RTDTemperatureUnit?
        /// that is in no relation list and not in the unit list.
        /// </summary>
        private readonly DeviceProperty<TemperatureUnit?> processTempUnitCode=new DeviceProperty<TemperatureUnit?>(null, "ProcessTempUnitCode");
        private readonly DeviceProperty<RTDTemperatureUnit?> rtdTempUnitCode=new DeviceProperty<RTDTemperatureUnit?>(null, "RTDTempUnitCode");
        private readonly DeviceProperty<double?> processTempDamping=new DeviceProperty<double?>(null, "ProcessTempDamping");
        /// <summary>
        /// Typed FixedTemperatureMode? but named with "ProcessTemp", so online it follows the
        /// PT-sensor rule for process temperature names, not the one for fixed temperature names.
        /// </summary>
        private readonly DeviceProperty<FixedTemperatureMode?> processTempMode=new DeviceProperty<FixedTemperatureMode?>(null, "ProcessTempMode");
        private readonly DeviceProperty<DeviceVariableStatus?> processTempStatus=new DeviceProperty<DeviceVariableStatus?>(null, "ProcessTempStatusCode");
        /// <summary>
        /// While VarMapPrimary is ProcessTemperature, both process limits mirror the primary limits
        /// in each direction while offline.
        /// </summary>
        private readonly DeviceProperty<double?> processTempUSL=new DeviceProperty<double?>(null, "ProcessTempUSL");
        private readonly DeviceProperty<double?> processTempLSL=new DeviceProperty<double?>(null, "ProcessTempLSL");
        private readonly DeviceProperty<double?> processTempMinimumSpan=new DeviceProperty<double?>(null, "ProcessTempMinimumSpan");
        /// <summary>
        /// These four coefficients are plain subscribed parameters with no relation entries. Online
        /// they count only with a PT sensor, like every ProcessTemp name.
        /// </summary>
        private readonly DeviceProperty<double?> processTempR0=new DeviceProperty<double?>(null, "ProcessTempR0");
        private readonly DeviceProperty<double?> processTempA=new DeviceProperty<double?>(null, "ProcessTempA");
        private readonly DeviceProperty<double?> processTempB=new DeviceProperty<double?>(null, "ProcessTempB");
        private readonly DeviceProperty<double?> processTempC=new DeviceProperty<double?>(null, "ProcessTempC");
        private readonly DeviceProperty<double?> processTempLowerTrim=new DeviceProperty<double?>(null, "ProcessTempLowerTrim");
        private readonly DeviceProperty<double?> processTempUpperTrim=new DeviceProperty<double?>(null, "ProcessTempUpperTrim");
        /// <summary>
        /// Not Dynamic, so it is kept on going offline and its edits count. Online, FixedTemp names
        /// count only when no PT sensor is reported.
        /// </summary>
        private readonly DeviceProperty<double?> fixedTempValue=new DeviceProperty<double?>(null, "FixedTempValue");
        /// <summary>
        /// Part of the unit list, but no relation key names it.
        /// </summary>
        private readonly DeviceProperty<TemperatureUnit?> fixedTempUnitCode=new DeviceProperty<TemperatureUnit?>(null, "FixedTempUnitCode");

        # endregion V2: Process Temperature

        # region V5: Sensor Temperature

        /// <summary>
        /// Listed in VarInfo under SensorTemperature, flagged Dynamic and cleared on going offline.
        /// </summary>
        private readonly DeviceProperty<double?> moduleTempValue=new DeviceProperty<double?>(null, "ModuleTempValue");
        /// <summary>
        /// A relation key, but PvUnit and SvUnit have no SensorTemperature case, so they never
        /// return this property even though VarInfo has that code.
        /// </summary>
        private readonly DeviceProperty<TemperatureUnit?> moduleTempUnitCode=new DeviceProperty<TemperatureUnit?>(null, "ModuleTempUnitCode");
        private readonly DeviceProperty<DeviceVariableStatus?> moduleTempStatus=new DeviceProperty<DeviceVariableStatus?>(null, "ModuleTempStatusCode");
        /// <summary>
        /// Module temperature has limits but no minimum span field, which is why its VarInfo entry
        /// and relation list carry none.
        /// </summary>
        private readonly DeviceProperty<double?> moduleTempUSL=new DeviceProperty<double?>(null, "ModuleTempUSL");
        private readonly DeviceProperty<double?> moduleTempLSL=new DeviceProperty<double?>(null, "ModuleTempLSL");

        # endregion V5: Sensor Temperature

        # region V12: Calculated Density

        /// <summary>
        /// A Dynamic reading, set to null on going offline.
        /// </summary>
        private readonly DeviceProperty<double?> auxDensity=new DeviceProperty<double?>(null, "AuxDensity");
        /// <summary>
        /// The density unit is neither a relation key nor in the unit list, so it never shows among
        /// the status panel units.
        /// </summary>
        private readonly DeviceProperty<DensityUnit?> auxDensityUnitCode=new DeviceProperty<DensityUnit?>(null, "AuxDensityUnitCode");

        # endregion V12: Calculated Density

        # region AO

        /// <summary>
        /// The two output ranges are dependents in most relation lists. ConvertAoRanges rewrites
        /// them through Set and clears both when a unit is unknown.
        /// </summary>
        private readonly DeviceProperty<double?> analogOutputUpperRange=new DeviceProperty<double?>(null, "AnalogOutputUpperRange");
        private readonly DeviceProperty<double?> analogOutputLowerRange=new DeviceProperty<double?>(null, "AnalogOutputLowerRange");
        /// <summary>
        /// AnalogOutputFixed and AnalogOutputSaturated are bools without "Lcd", so they are never
        /// subscribed and never count as edits.
        /// </summary>
        private readonly DeviceProperty<bool> analogOutputFixed=new DeviceProperty<bool>(false, "AnalogOutputFixed");
        private readonly DeviceProperty<bool> analogOutputSaturated=new DeviceProperty<bool>(false, "AnalogOutputSaturated");
        /// <summary>
        /// Both analog readings are Dynamic and cleared on going offline.
        /// </summary>
        private readonly DeviceProperty<double?> analogOutputValue=new DeviceProperty<double?>(null, "AnalogOutputValue");
        private readonly DeviceProperty<double?> analogOutputPercentRange=new DeviceProperty<double?>(null, "AnalogOutputPercentRange");

        # endregion AO

        # region Totalizer

        /// <summary>
        /// Listed in VarInfo under TotalizedFlow as its only member, flagged Dynamic and cleared on
        /// going offline.
        /// </summary>
        private readonly DeviceProperty<double?> totalizerValue=new DeviceProperty<double?>(null, "TotalizerValue");
        private readonly DeviceProperty<int> totlizerUnitCode=new DeviceProperty<int>(0, "TotalizerUnitCode");
        /// <summary>
        /// Starts as FlowOutput rather than null.
        /// </summary>
        private readonly DeviceProperty<FlowSelect?> totalizerSelection=new DeviceProperty<FlowSelect?>(FlowSelect.FlowOutput, "TotalizerSelection");
        /// <summary>
        /// A plain int starting at 0 and listed in the unit list. As a relation key it names the
        /// totalizer limits and ranges.
        /// </summary>
        private readonly DeviceProperty<int> totalizerCustomUnitCode=new DeviceProperty<int>(0, "TotalizerCustomUnitCode");
        private readonly DeviceProperty<string> totalizerCustomUnitLabel=new DeviceProperty<string>("", "TotalizerCustomUnitLabel");
        private readonly DeviceProperty<double?> totalizerCustomFactor=new DeviceProperty<double?>(null, "TotalizerCustomFactor");
        private readonly DeviceProperty<DeviceVariableStatus?> totalizerStatus=new DeviceProperty<DeviceVariableStatus?>(null, "TotalizerStatusCode");
        /// <summary>
        /// The totalizer settings match no filter substring, so they count toward Changed whatever
        /// AuxStatusDataStatus reports.
        /// </summary>
        private readonly DeviceProperty<TotalFlowControl?> totalizerModeCode=new DeviceProperty<TotalFlowControl?>(null, "TotalizerModeCode");
        /// <summary>
        /// A dependent of the totalizer unit, custom unit and custom factor keys, but never written
        /// by UpdateRefreshRelations.
        /// </summary>
        private readonly DeviceProperty<double?> totalizerMaximum=new DeviceProperty<double?>(null, "TotalizerMaximum");
        private readonly DeviceProperty<double?> totalizerUSL=new DeviceProperty<double?>(null, "TotalizerUSL");
        private readonly DeviceProperty<double?> totalizerLSL=new DeviceProperty<double?>(null, "TotalizerLSL");

        # endregion Totalizer

        # region PV DA VariableMapping

        /// <summary>
        /// Chooses which variable the primary limits follow and which unit PvUnit returns. As a
        /// relation key it is the one whose offline edit rewrites both primary limits.
        /// </summary>
        private readonly DeviceProperty<DeviceVariableCode?> varMapPrimary=new DeviceProperty<DeviceVariableCode?>(null, "VarMapPrimary");
        private readonly DeviceProperty<double?> varMapPrimaryLSL=new DeviceProperty<double?>(null, "VarMapPrimaryLSL");
        private readonly DeviceProperty<double?> varMapPrimaryUSL=new DeviceProperty<double?>(null, "VarMapPrimaryUSL");
        /// <summary>
        /// Named as dependent by many unit keys, but no code in this class writes it.
        /// </summary>
        private readonly DeviceProperty<double?> varMapPrimaryMinimumSpan=new DeviceProperty<double?>(null, "VarMapPrimaryMinimumSpan");

        # endregion

        # region SV, TV, FV VariableMapping

        /// <summary>
        /// VarMap2 decides SvUnit. It is not a relation key, so changing it writes no limits.
        /// </summary>
        private readonly DeviceProperty<DeviceVariableCode?> varMap2=new DeviceProperty<DeviceVariableCode?>(null, "VarMap2");
        /// <summary>
        /// VarMap3 and VarMap4 are plain subscribed parameters; no getter or relation here reads
        /// them.
        /// </summary>
        private readonly DeviceProperty<DeviceVariableCode?> varMap3=new DeviceProperty<DeviceVariableCode?>(null, "VarMap3");
        private readonly DeviceProperty<DeviceVariableCode?> varMap4=new DeviceProperty<DeviceVariableCode?>(null, "VarMap4");

        # endregion

        # region Status

        /// <summary>
        /// Every status flag has "Status" in its name, so none is subscribed or counted toward
        /// Changed. The reflection loops in ResetToDefault, the Changed setter,
        /// AvoidPropertyChanged and NotifyAllProperties still reach them.
        /// </summary>
        private readonly DeviceProperty<bool> statusNonVolativeMemoryError=new DeviceProperty<bool>(false, "StatusNonVolativeMemoryError");
        private readonly DeviceProperty<bool> statusNonVolativeMemoryWarning=new DeviceProperty<bool>(false, "StatusNonVolativeMemoryWarning");
        private readonly DeviceProperty<bool> statusFeatureBoardError = new DeviceProperty<bool>(false, "StatusFeatureBoardError");
        private readonly DeviceProperty<bool> statusFeatureBoardCommError = new DeviceProperty<bool>(false, "StatusFeatureBoardCommError");
        private readonly DeviceProperty<bool> statusMaintenanceRequired = new DeviceProperty<bool>(false, "StatusMaintenanceRequired");
        /// <summary>
        /// The name string matches the public property StatusModuleCommFailure, not the longer
        /// field name.
        /// </summary>
        private readonly DeviceProperty<bool> statusModuleCommunicationFailure = new DeviceProperty<bool>(false, "StatusModuleCommFailure");
        private readonly DeviceProperty<bool> statusProcessTempSensorFailure = new DeviceProperty<bool>(false, "StatusProcessTempSensorFailure");
        private readonly DeviceProperty<bool> statusSensorMissing = new DeviceProperty<bool>(false, "StatusSensorMissing");
        private readonly DeviceProperty<bool> statusLcdUpdateError = new DeviceProperty<bool>(false, "StatusLcdUpdateError");
        private readonly DeviceProperty<bool> statusFlowConfigDownloadError = new DeviceProperty<bool>(false, "StatusFlowConfigDownloadError");
        private readonly DeviceProperty<bool> statusEnergyRateNotValid = new DeviceProperty<bool>(false, "StatusEnergyRateNotValid");
        private readonly DeviceProperty<bool> statusPrimaryOutOfLimit = new DeviceProperty<bool>(false, "StatusPrimaryOutOfLimit");
        private readonly DeviceProperty<bool> statusNonPrimaryOutOfLimit = new DeviceProperty<bool>(false, "StatusNonPrimaryOutOfLimit");
        private readonly DeviceProperty<bool> statusConfigChanged=new DeviceProperty<bool>(false, "StatusConfigChanged");
        /// <summary>
        /// A plain int, so going offline sets it to 0 instead of null.
        /// </summary>
        private readonly DeviceProperty<int> statusConfigChangeCount=new DeviceProperty<int>(0, "StatusConfigChangeCount");
        private readonly DeviceProperty<bool> statusColdStart=new DeviceProperty<bool>(false, "StatusColdStart");
        private readonly DeviceProperty<bool> statusDeviceVariableAlert=new DeviceProperty<bool>(false, "StatusDeviceVariableAlert");
        private readonly DeviceProperty<bool> statusModuleTempOutOfLimit=new DeviceProperty<bool>(false, "StatusModuleTempOutOfLimit");
        private readonly DeviceProperty<bool> statusDiffPressOutOfLimit=new DeviceProperty<bool>(false, "StatusDiffPressOutOfLimit");
        private readonly DeviceProperty<bool> statusStaticPressOutOfLimit=new DeviceProperty<bool>(false, "StatusStaticPressOutOfLimit");
        private readonly DeviceProperty<bool> statusProcessTempOutOfLimit=new DeviceProperty<bool>(false, "StatusProcessTempOutOfLimit");
        private readonly DeviceProperty<bool> statusFlowRateOutOfLimit=new DeviceProperty<bool>(false, "StatusFlowRateOutOfLimit");
        private readonly DeviceProperty<bool> statusReverseFlowDetected=new DeviceProperty<bool>(false, "StatusReverseFlowDetected");
        private readonly DeviceProperty<bool> statusEnergyRateOutOfLimit=new DeviceProperty<bool>(false, "StatusEnergyRateOutOfLimit");
        private readonly DeviceProperty<bool> statusUpdatingFlowConfig=new DeviceProperty<bool>(false, "StatusUpdatingFlowConfig");
        private readonly DeviceProperty<bool> statusSensorModuleFailure=new DeviceProperty<bool>(false, "StatusSensorModuleFailure");
        private readonly DeviceProperty<bool> statusSensorModuleIncompatibility=new DeviceProperty<bool>(false, "StatusSensorModuleIncompatibility");
        private readonly DeviceProperty<bool> statusStaticPressureSensorMissing=new DeviceProperty<bool>(false, "StatusStaticPressureSensorMissing");
        private readonly DeviceProperty<bool> statusFieldDeviceMalfunction=new DeviceProperty<bool>(false, "StatusFieldDeviceMalfunction");
        /// <summary>
        /// Its flags decide in IsChangeable which properties count while online. Its own name
        /// contains "Status", so edits to it are never tracked.
        /// </summary>
        private readonly DeviceProperty<StatusOptions?> auxStatusDataStatus=new DeviceProperty<StatusOptions?>(null, "AuxStatusDataStatus");

        # endregion Status

        # region Variable Infromation

        /// <summary>
        /// Keyed by the DeviceProperty objects themselves. The getters return readonly fields, so
        /// the same objects serve as keys for the life of the instance.
        /// </summary>
        private readonly Dictionary<IDeviceProperty, IList<IDeviceProperty>> refreshRelations = new Dictionary<IDeviceProperty, IList<IDeviceProperty>>();

        private void InitRefreshRelations()
        {
            // Each key lists the properties that depend on it. Dictionary.Add throws
            // ArgumentException on a repeated key, so a property can be a key only once and this
            // must run once per object. Within this class the lists serve only as a key check in
            // UpdateRefreshRelations; the target lists themselves are exposed through
            // RefreshRelations.
            refreshRelations.Add(FlowRateUnitCode, new List<IDeviceProperty> { /* Start Recalculate List*/
                                                                               /* Properties to change */
                                                                               FlowRateUSL,
                                                                               FlowRateLSL,
                                                                               FlowRateMinimumSpan,
                                                                               FlowRateValue,
                                                                               AnalogOutputUpperRange,
                                                                               AnalogOutputLowerRange,
                                                                               VarMapPrimaryLSL,
                                                                               VarMapPrimaryUSL,
                                                                               VarMapPrimaryMinimumSpan	/* End Recalculate List */});
            // Matches the flow-unit list with the energy values in place of the flow values. Like
            // every unit key here, it also names the output ranges and primary limits whichever
            // variable is mapped.
            refreshRelations.Add(EnergyRateUnitCode, new List<IDeviceProperty> { /* Start Recalculate List*/
                                                                                 /* Properties to change */
                                                                                 EnergyRateUSL,
                                                                                 EnergyRateLSL,
                                                                                 EnergyRateMinimumSpan,
                                                                                 EnergyRateValue,
                                                                                 AnalogOutputUpperRange,
                                                                                 AnalogOutputLowerRange,
                                                                                 VarMapPrimaryLSL,
                                                                                 VarMapPrimaryUSL,
                                                                                 VarMapPrimaryMinimumSpan	/* End Recalculate List */});
            // Adds the two process trims to the usual set, so a temperature unit change also lists
            // the trim values.
            refreshRelations.Add(ProcessTempUnitCode, new List<IDeviceProperty> { /* Start Recalculate List*/
                                                                                  /* Properties to change */
                                                                                  ProcessTempUSL,
                                                                                  ProcessTempLSL,
                                                                                  ProcessTempMinimumSpan,
                                                                                  ProcessTempValue,
                                                                                  AnalogOutputUpperRange,
                                                                                  AnalogOutputLowerRange,
                                                                                  ProcessTempUpperTrim,
                                                                                  ProcessTempLowerTrim,
                                                                                  VarMapPrimaryLSL,
                                                                                  VarMapPrimaryUSL,
                                                                                  VarMapPrimaryMinimumSpan	/* End Recalculate List */});
            // The longest list: it adds the trims and both low cutoff entries, so the cutoff unit
            // is itself a dependent of this unit.
            refreshRelations.Add(DiffPressUnitCode, new List<IDeviceProperty> { /* Start Recalculate List*/
                                                                                /* Properties to change */
                                                                                DiffPressUSL,
                                                                                DiffPressLSL,
                                                                                DiffPressMinimumSpan,
                                                                                DiffPressValue,
                                                                                AnalogOutputUpperRange,
                                                                                AnalogOutputLowerRange,
                                                                                DiffPressUpperTrim,
                                                                                DiffPressLowerTrim,
                                                                                DiffPressLowCutoffUnitCode,
                                                                                DiffPressLowCutoff,
                                                                                VarMapPrimaryLSL,
                                                                                VarMapPrimaryUSL,
                                                                                VarMapPrimaryMinimumSpan	/* End Recalculate List */} );
            // Adds the atmospheric unit and value, which the gage unit list below does not name.
            refreshRelations.Add(StaticPressAbsoluteUnitCode, new List<IDeviceProperty> { /* Start Recalculate List*/
                                                                                          /* Properties to change */
                                                                                          StaticPressAbsoluteUSL,
                                                                                          StaticPressAbsoluteLSL,
                                                                                          StaticPressAbsoluteMinimumSpan,
                  																			  StaticPressAbsoluteValue,
                                                                                          StaticPressAtmosphericUnitCode,
                                                                                          StaticPressAtmosphericValue,
                                                                                          AnalogOutputUpperRange,
                                                                                          AnalogOutputLowerRange,
                                                                                          StaticPressUpperTrim,
                                                                                          StaticPressLowerTrim,
                                                                                          VarMapPrimaryLSL,
                                                                                          VarMapPrimaryUSL,
                                                                                          VarMapPrimaryMinimumSpan	/* End Recalculate List */});
            // Names the same shared trims as the absolute list, since both sides share one pair.
            refreshRelations.Add(StaticPressGageUnitCode, new List<IDeviceProperty> { /* Start Recalculate List*/
                                                                                      /* Properties to change */
                                                                                      StaticPressGageUSL,
                                                                                      StaticPressGageLSL,
                                                                                      StaticPressGageMinimumSpan,
                                                                                      StaticPressGageValue,
                                                                                      AnalogOutputUpperRange,
                                                                                      AnalogOutputLowerRange,
                                                                                      StaticPressUpperTrim,
                                                                                      StaticPressLowerTrim,
                                                                                      VarMapPrimaryLSL,
                                                                                      VarMapPrimaryUSL,
                                                                                      VarMapPrimaryMinimumSpan	/* End Recalculate List */});
            // The atmospheric value lists both the absolute and the gage limits, tying the two
            // static pressure ranges to one input.
            refreshRelations.Add(StaticPressAtmosphericValue, new List<IDeviceProperty> { /* Start Recalculate List*/
                                                                                          /* Properties to change */
                                                                                          StaticPressAbsoluteUSL,
                                                                                          StaticPressAbsoluteLSL,
                                                                                          StaticPressGageUSL,
                                                                                          StaticPressGageLSL,
                                                                                          VarMapPrimaryLSL,
                                                                                          VarMapPrimaryUSL	/* End Recalculate List */});
            // Has no minimum span entry for module temperature, since no such field exists.
            refreshRelations.Add(ModuleTempUnitCode, new List<IDeviceProperty> { /* Start Recalculate List*/
                                                                                 /* Properties to change */
                                                                                 ModuleTempUSL,
                                                                                 ModuleTempLSL,
                                                                                 ModuleTempValue,
                                                                                 AnalogOutputUpperRange,
                                                                                 AnalogOutputLowerRange,
                                                                                 VarMapPrimaryLSL,
                                                                                 VarMapPrimaryUSL,
                                                                                 VarMapPrimaryMinimumSpan	/* End Recalculate List */});
            // The only key whose offline edit makes UpdateRefreshRelations copy both limits of the
            // newly mapped variable.
            refreshRelations.Add(VarMapPrimary, new List<IDeviceProperty> { /* Start Recalculate List */
                                                                            /* Properties to change */
                                                                            AnalogOutputUpperRange,
                                                                            AnalogOutputLowerRange,
                                                                            VarMapPrimaryLSL,
                                                                            VarMapPrimaryUSL,
                                                                            VarMapPrimaryMinimumSpan	/* End Recalculate List */});
            // A one-entry list: the cutoff follows its own unit.
            refreshRelations.Add(DiffPressLowCutoffUnitCode, new List<IDeviceProperty> { /* Start Recalculate List */
                                                                                         /* Properties to change */
                                                                                         DiffPressLowCutoff	/* End Recalculate List */});
            // A new flow output type lists the flow unit, its custom unit settings, the totalizer
            // custom settings and the flow limits and value as dependent.
            refreshRelations.Add(FlowRateOutput, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                FlowRateUnitCode,
                FlowRateCustomUnitCode,
                FlowRateCustomUnitLabel,
                FlowRateCustomFactor,
                TotalizerCustomUnitCode,
                TotalizerCustomUnitLabel,
                TotalizerCustomFactor,
                FlowRateUSL,
                FlowRateLSL,
                FlowRateValue,
				FlowRateMinimumSpan	/* End Recalculate List */});
            // A totalizer selection change lists only the three totalizer custom settings.
            refreshRelations.Add(TotalizerSelection, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                TotalizerCustomFactor,
                TotalizerCustomUnitCode,
                TotalizerCustomUnitLabel	/* End Recalculate List */});
            // Lists the flow limits and ranges but not FlowRateValue, unlike FlowRateUnitCode.
            refreshRelations.Add(FlowRateCustomUnitCode, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                FlowRateUSL,
                FlowRateLSL,
                FlowRateMinimumSpan,
                AnalogOutputUpperRange,
                AnalogOutputLowerRange,
                VarMapPrimaryLSL,
                VarMapPrimaryUSL,
                VarMapPrimaryMinimumSpan	/* End Recalculate List */});
            // Holds the same entries as the custom unit code list above.
            refreshRelations.Add(FlowRateCustomFactor, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                FlowRateUSL,
                FlowRateLSL,
                FlowRateMinimumSpan,
                AnalogOutputUpperRange,
                AnalogOutputLowerRange,
                VarMapPrimaryLSL,
                VarMapPrimaryUSL,
                VarMapPrimaryMinimumSpan	/* End Recalculate List */});
            // A custom label edit lists its own unit code as dependent; TotalizerCustomUnitLabel
            // below does the same for the totalizer unit.
            refreshRelations.Add(EnergyRateCustomUnitLabel, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                EnergyRateUnitCode	/* End Recalculate List */});
            // The energy custom unit and custom factor lists hold the same entries, in the same
            // order as the flow ones.
            refreshRelations.Add(EnergyRateCustomUnitCode, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                EnergyRateUSL,
                EnergyRateLSL,
                EnergyRateMinimumSpan,
                AnalogOutputUpperRange,
                AnalogOutputLowerRange,
                VarMapPrimaryLSL,
                VarMapPrimaryUSL,
                VarMapPrimaryMinimumSpan	/* End Recalculate List */});
            refreshRelations.Add(EnergyRateCustomFactor, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                EnergyRateUSL,
                EnergyRateLSL,
                EnergyRateMinimumSpan,
                AnalogOutputUpperRange,
                AnalogOutputLowerRange,
                VarMapPrimaryLSL,
                VarMapPrimaryUSL,
                VarMapPrimaryMinimumSpan	/* End Recalculate List */});
            refreshRelations.Add(TotalizerCustomUnitLabel, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                TotalizerUnitCode	/* End Recalculate List */});
            // Unlike the custom unit and factor lists below, this names TotalizerValue and the
            // primary minimum span.
            refreshRelations.Add(TotalizerUnitCode, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                TotalizerValue,
                TotalizerMaximum,
                TotalizerUSL,
                TotalizerLSL,
                AnalogOutputUpperRange,
                AnalogOutputLowerRange,
                VarMapPrimaryLSL,
                VarMapPrimaryUSL,
                VarMapPrimaryMinimumSpan	/* End Recalculate List */});
            // Omits TotalizerValue and VarMapPrimaryMinimumSpan; TotalizerCustomFactor below holds
            // the same entries.
            refreshRelations.Add(TotalizerCustomUnitCode, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                TotalizerMaximum,
                TotalizerUSL,
                TotalizerLSL,
                AnalogOutputUpperRange,
                AnalogOutputLowerRange,
                VarMapPrimaryLSL,
                VarMapPrimaryUSL	/* End Recalculate List */});
            refreshRelations.Add(TotalizerCustomFactor, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                TotalizerMaximum,
                TotalizerUSL,
                TotalizerLSL,
                AnalogOutputUpperRange,
                AnalogOutputLowerRange,
                VarMapPrimaryLSL,
                VarMapPrimaryUSL	/* End Recalculate List */});
            // These entries pair the process temperature limits with the primary limits in both
            // directions, and the flow and energy upper limits with the primary upper limit.
            // UpdateRefreshRelations picks the actual target from VarMapPrimary.
            refreshRelations.Add(ProcessTempUSL, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                VarMapPrimaryUSL	/* End Recalculate List */});
            refreshRelations.Add(ProcessTempLSL, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                VarMapPrimaryLSL	/* End Recalculate List */});
            refreshRelations.Add(VarMapPrimaryUSL, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                ProcessTempUSL	/* End Recalculate List */});
            refreshRelations.Add(VarMapPrimaryLSL, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                ProcessTempLSL	/* End Recalculate List */});
            // Only the upper flow and energy limits are keys; their lower limits are not, so
            // lower-limit edits start no copy.
            refreshRelations.Add(FlowRateUSL, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                VarMapPrimaryUSL	/* End Recalculate List */});
            refreshRelations.Add(EnergyRateUSL, new List<IDeviceProperty> { /* Start Recalculate List */
                /* Properties to change */
                VarMapPrimaryUSL	/* End Recalculate List */});


        }

        /// <summary>
        /// Returns the live dictionary, not a copy. A caller that adds or removes a key changes
        /// what UpdateRefreshRelations accepts.
        /// </summary>
        public Dictionary<IDeviceProperty, IList<IDeviceProperty>> RefreshRelations
        {
            get { return refreshRelations; }
        }

        #region Dynamic attributes

        private void InitDynamic()
        {
            // Dynamic marks live readings. IsSubcribeToDeviceChanged drops them, so they never
            // raise DevicePropertyChanged and never count toward Changed. StatusConfigChangeCount
            // is already excluded by its name.
            flowRateValue.Dynamic = true;
            flowEnthalpy.Dynamic = true;
            energyRateValue.Dynamic = true;
            diffPressValue.Dynamic = true;
            staticPressAbsoluteValue.Dynamic = true;
            staticPressGageValue.Dynamic = true;
            processTempValue.Dynamic = true;
            moduleTempValue.Dynamic = true;
            analogOutputValue.Dynamic = true;
            analogOutputPercentRange.Dynamic = true;
            totalizerValue.Dynamic = true;
            // Dynamic as well as excluded by its "Status" name; going offline sets it back to 0.
            statusConfigChangeCount.Dynamic = true;
            auxDensity.Dynamic = true;
        }

        # endregion Dynamic attributes

        /// <summary>
        /// Keyed by variable code; only the codes added in InitVarInfo are present.
        /// </summary>
        private readonly Dictionary<DeviceVariableCode, VariableInfo> varInfo = new Dictionary<DeviceVariableCode, VariableInfo>();

        /// <summary>
        /// Only eight codes get an entry, and reading VarInfo with any other code throws
        /// KeyNotFoundException, so use TryGetValue or ContainsKey. SensorTemperature gets no
        /// MinimumSpan and TotalizedFlow gets only a Value; the other members are left as
        /// VariableInfo starts them.
        /// </summary>
        private void InitVarInfo()
        {
            // Each VariableInfo member receives the DeviceProperty object held in the field, not a
            // copy of its value, so VarInfo reflects current limits and readings.
            VariableInfo VInfo1 = new VariableInfo();
            VInfo1.USL = this.staticPressAbsoluteUSL;
            VInfo1.LSL = this.staticPressAbsoluteLSL;
            VInfo1.MinimumSpan = this.staticPressAbsoluteMinimumSpan;
            VInfo1.Value = this.staticPressAbsoluteValue;
            // Uses indexer assignment, so a repeated call would overwrite an entry instead of
            // throwing, unlike the Add calls in InitRefreshRelations.
            varInfo[DeviceVariableCode.AbsolutePressure] = VInfo1;

            VariableInfo VInfo2 = new VariableInfo();
            VInfo2.USL = this.diffPressUSL;
            VInfo2.LSL = this.diffPressLSL;
            VInfo2.MinimumSpan = this.diffPressMinimumSpan;
            VInfo2.Value = this.diffPressValue;
            varInfo[DeviceVariableCode.DifferentialPressure] = VInfo2;

            VariableInfo VInfo3 = new VariableInfo();
            VInfo3.USL = this.energyRateUSL;
            VInfo3.LSL = this.energyRateLSL;
            VInfo3.MinimumSpan = this.energyRateMinimumSpan;
            VInfo3.Value = this.energyRateValue;
            varInfo[DeviceVariableCode.EnergyFlow] = VInfo3;

            VariableInfo VInfo4 = new VariableInfo();
            VInfo4.USL = this.flowRateUSL;
            VInfo4.LSL = this.flowRateLSL;
            VInfo4.MinimumSpan = this.flowRateMinimumSpan;
            VInfo4.Value = this.flowRateValue;
            varInfo[DeviceVariableCode.FlowOutput] = VInfo4;

            VariableInfo VInfo5 = new VariableInfo();
            VInfo5.USL = this.staticPressGageUSL;
            VInfo5.LSL = this.staticPressGageLSL;
            VInfo5.MinimumSpan = this.staticPressGageMinimumSpan;
            VInfo5.Value = this.staticPressGageValue;
            varInfo[DeviceVariableCode.GagePressure] = VInfo5;

            VariableInfo VInfo6 = new VariableInfo();
            VInfo6.USL = this.processTempUSL;
            VInfo6.LSL = this.processTempLSL;
            VInfo6.MinimumSpan = this.processTempMinimumSpan;
            VInfo6.Value = this.processTempValue;
            varInfo[DeviceVariableCode.ProcessTemperature] = VInfo6;

            VariableInfo VInfo7 = new VariableInfo();
            VInfo7.USL = this.moduleTempUSL;
            VInfo7.LSL = this.moduleTempLSL;
            VInfo7.Value = this.moduleTempValue;
            
            // The sensor temperature entry has no MinimumSpan because module temperature has no
            // minimum span field.
            varInfo[DeviceVariableCode.SensorTemperature] = VInfo7;

            VariableInfo VInfo9 = new VariableInfo();
            VInfo9.Value = this.totalizerValue;
            varInfo[DeviceVariableCode.TotalizedFlow] = VInfo9;


        }

        /// <summary>
        /// Returns the live dictionary itself, so callers share the same entries.
        /// </summary>
        public Dictionary<DeviceVariableCode, VariableInfo> VarInfo
        {
            get { return varInfo; }
        }


        # endregion Variable Infromation

        #endregion Private Fields

        /// <summary>
        /// Keep InitDynamic before ManualCtor. ManualCtor subscribes through InitPropertyChanged,
        /// and IsSubcribeToDeviceChanged skips properties already flagged Dynamic. If the two calls
        /// were swapped, the live readings would be subscribed and would count as edits. The
        /// DeviceProperty fields are set by their initializers before this body runs, so the Init
        /// methods can already read them through the public getters.
        /// </summary>
        protected Device3051SMV()

        {
            Name = "Pelvato 3051S MV";
            // The holders are created first so the plain properties never read an unset holder.
            curDPSensorRange = new EAInt(0);
            curDeviceAddress = new EAInt(0);
            curTagName = new EAString("");
            // Builds its keys from the getters, so it depends only on the field initializers that
            // already ran.
            InitRefreshRelations();
            InitDynamic();
            // Only fills a dictionary and touches no flags or events, so it can sit anywhere
            // before the object is used.
            InitVarInfo();
            // Must come after InitDynamic. The live readings are flagged before subscription
            // decides which properties to attach to.
            ManualCtor();
        }

    #region Properties

        # region PV: Flow Rate

        /// <summary>
        /// Dynamic, so no DevicePropertyChanged is raised for it and it never makes Changed true.
        /// </summary>
        public DeviceProperty<double?> FlowRateValue
        {
            get { return flowRateValue; }
        }

        /// <summary>
        /// A relation key starting as MassFlow. ResetToDefault sets it to MassFlow again after all
        /// other resets.
        /// </summary>
        public DeviceProperty<FlowOutput?> FlowRateOutput
        {
            get { return flowRateOutput; }
        }

        /// <summary>
        /// PvUnit and SvUnit return this plain int property for FlowOutput. An int cannot be null,
        /// so the flow unit is never empty.
        /// </summary>
        public DeviceProperty<int> FlowRateUnitCode
        {
            get { return flowRateUnitCode; }
        }

        public DeviceProperty<double?> FlowRateDamping
        {
            get { return flowRateDamping; }
        }

        public DeviceProperty<int?> FlowRateCustomUnitCode
        {
            get { return flowRateCustomUnitCode; }
        }

        public DeviceProperty<string> FlowRateCustomUnitLabel
        {
            get { return flowRateCustomUnitLabel; }
        }

        public DeviceProperty<double?> FlowRateCustomFactor
        {
            get { return flowRateCustomFactor; }
        }

        /// <summary>
        /// The property name, not the field name, matches the name string, and the "Status" in it
        /// keeps it unsubscribed.
        /// </summary>
        public DeviceProperty<DeviceVariableStatus?> FlowRateStatusCode
        {
            get { return flowRateStatus; }
        }

        public DeviceProperty<double?> FlowRateUSL
        {
            get { return flowRateUSL; }
        }

        public DeviceProperty<double?> FlowRateLSL
        {
            get { return flowRateLSL; }
        }

        public DeviceProperty<double?> FlowRateMinimumSpan
        {
            get { return flowRateMinimumSpan; }
        }

        public DeviceProperty<double?> FlowEnthalpy
        {
            get { return flowEnthalpy; }
        }

        #endregion PV: Flow Rate

        #region AO

        public DeviceProperty<double?> AnalogOutputUpperRange
        {
            get { return analogOutputUpperRange; }
        }

        public DeviceProperty<double?> AnalogOutputLowerRange
        {
            get { return analogOutputLowerRange; }
        }

        public DeviceProperty<bool> AnalogOutputFixed
        {
            get { return analogOutputFixed; }
        }

        public DeviceProperty<bool> AnalogOutputSaturated
        {
            get { return analogOutputSaturated; }
        }

        public DeviceProperty<double?> AnalogOutputValue
        {
            get { return analogOutputValue; }
        }

        public DeviceProperty<double?> AnalogOutputPercentRange
        {
            get { return analogOutputPercentRange; }
        }


        #endregion AO

        #region Totalizer

        public DeviceProperty<double?> TotalizerValue
        {
            get { return totalizerValue; }
        }

        /// <summary>
        /// Backed by the field spelled totlizerUnitCode; the name string is TotalizerUnitCode.
        /// </summary>
        public DeviceProperty<int> TotalizerUnitCode
        {
            get { return totlizerUnitCode; }
        }

        /// <summary>
        /// Starts as FlowOutput. A relation key whose list names only the totalizer custom
        /// settings.
        /// </summary>
        public DeviceProperty<FlowSelect?> TotalizerSelection
        {
            get { return totalizerSelection; }
        }

        public DeviceProperty<int> TotalizerCustomUnitCode
        {
            get { return totalizerCustomUnitCode; }
        }

        public DeviceProperty<string> TotalizerCustomUnitLabel
        {
            get { return totalizerCustomUnitLabel; }
        }

        public DeviceProperty<double?> TotalizerCustomFactor
        {
            get { return totalizerCustomFactor; }
        }

        public DeviceProperty<DeviceVariableStatus?> TotalizerStatusCode
        {
            get { return totalizerStatus; }
        }

        public DeviceProperty<TotalFlowControl?> TotalizerModeCode
        {
            get { return totalizerModeCode; }
        }

        public DeviceProperty<double?> TotalizerMaximum
        {
            get { return totalizerMaximum; }
        }

        public DeviceProperty<double?> TotalizerUSL
        {
            get { return totalizerUSL; }
        }

        public DeviceProperty<double?> TotalizerLSL
        {
            get { return totalizerLSL; }
        }

        #endregion Totalizer

        #region EnergyRate

        public DeviceProperty<double?> EnergyRateValue
        {
            get { return energyRateValue; }
        }

        public DeviceProperty<EnergyFlowUnit?> EnergyRateUnitCode
        {
            get { return energyRateUnitCode; }
        }

        public DeviceProperty<double?> EnergyRateDamping
        {
            get { return energyRateDamping; }
        }

        public DeviceProperty<EnergyFlowUnit?> EnergyRateCustomUnitCode
        {
            get { return energyRateCustomUnitCode; }
        }

        public DeviceProperty<string> EnergyRateCustomUnitLabel
        {
            get { return energyRateCustomUnitLabel; }
        }

        public DeviceProperty<double?> EnergyRateCustomFactor
        {
            get { return energyRateCustomFactor; }
        }

        public DeviceProperty<DeviceVariableStatus?> EnergyRateStatusCode
        {
            get { return energyRateStatus; }
        }

        public DeviceProperty<double?> EnergyRateUSL
        {
            get { return energyRateUSL; }
        }

        public DeviceProperty<double?> EnergyRateLSL
        {
            get { return energyRateLSL; }
        }

        public DeviceProperty<double?> EnergyRateMinimumSpan
        {
            get { return energyRateMinimumSpan; }
        }

        #endregion

        # region V3: Differential Pressure

        public DeviceProperty<double?> DiffPressValue
        {
            get { return diffPressValue; }
        }

        public DeviceProperty<PressureUnit?> DiffPressUnitCode
        {
            get { return diffPressUnitCode; }
        }

        public DeviceProperty<double?> DiffPressDamping
        {
            get { return diffPressDamping; }
        }

        public DeviceProperty<double?> DiffPressLowCutoff
        {
            get { return diffPressLowCutoff; }
        }

        public DeviceProperty<PressureUnit?> DiffPressLowCutoffUnitCode
        {
            get { return diffPressLowCutoffUnitCode; }
        }

        public DeviceProperty<DeviceVariableStatus?> DiffPressStatusCode
        {
            get { return diffPressStatus; }
        }

        public DeviceProperty<double?> DiffPressUSL
        {
            get { return diffPressUSL; }
        }

        public DeviceProperty<double?> DiffPressLSL
        {
            get { return diffPressLSL; }
        }

        public DeviceProperty<double?> DiffPressMinimumSpan
        {
            get { return diffPressMinimumSpan; }
        }

        public DeviceProperty<PressCalibrationTypeCode?> DiffPressCalibrationType
        {
            get { return diffPressCalibrationType; }
        }

        public DeviceProperty<double?> DiffPressLowerTrim
        {
            get { return diffPressLowerTrim; }
        }

        public DeviceProperty<double?> DiffPressUpperTrim
        {
            get { return diffPressUpperTrim; }
        }

        # endregion V3: Differential Pressure

        # region V4: Static Pressure

        public DeviceProperty<double?> StaticPressAbsoluteValue
        {
            get { return staticPressAbsoluteValue; }
        }

        public DeviceProperty<double?> StaticPressGageValue
        {
            get { return staticPressGageValue; }
        }

        public DeviceProperty<PressureUnit?> StaticPressAbsoluteUnitCode
        {
            get { return staticPressAbsoluteUnitCode; }
        }

        public DeviceProperty<PressureUnit?> StaticPressGageUnitCode
        {
            get { return staticPressGageUnitCode; }
        }

        public DeviceProperty<double?> StaticPressDamping
        {
            get { return staticPressDamping; }
        }

        public DeviceProperty<DeviceVariableStatus?> StaticPressAbsoluteStatusCode
        {
            get { return staticPressAbsoluteStatus; }
        }

        public DeviceProperty<double?> StaticPressAbsoluteUSL
        {
            get { return staticPressAbsoluteUSL; }
        }

        public DeviceProperty<double?> StaticPressAbsoluteLSL
        {
            get { return staticPressAbsoluteLSL; }
        }

        public DeviceProperty<double?> StaticPressAbsoluteMinimumSpan
        {
            get { return staticPressAbsoluteMinimumSpan; }
        }

        public DeviceProperty<DeviceVariableStatus?> StaticPressGageStatusCode
        {
            get { return staticPressGageStatus; }
        }

        public DeviceProperty<double?> StaticPressGageUSL
        {
            get { return staticPressGageUSL; }
        }

        public DeviceProperty<double?> StaticPressGageLSL
        {
            get { return staticPressGageLSL; }
        }

        public DeviceProperty<double?> StaticPressGageMinimumSpan
        {
            get { return staticPressGageMinimumSpan; }
        }

        public DeviceProperty<double?> StaticPressAtmosphericValue
        {
            get { return staticPressAtmosphericValue; }
        }

        public DeviceProperty<PressureUnit?> StaticPressAtmosphericUnitCode
        {
            get { return staticPressAtmosphericUnitCode; }
        }

        public DeviceProperty<double?> StaticPressLowerTrim
        {
            get { return staticPressLowerTrim; }
        }

        public DeviceProperty<double?> StaticPressUpperTrim
        {
            get { return staticPressUpperTrim; }
        }

        public DeviceProperty<PressCalibrationTypeCode?> StaticPressCalibrationType
        {
            get { return staticPressCalibrationType; }
        }

        # endregion V4: Static Pressure

        # region V2: Process Temperature

        public DeviceProperty<double?> ProcessTempValue
        {
            get { return processTempValue; }
        }

        public DeviceProperty<TemperatureUnit?> ProcessTempUnitCode
        {
            get { return processTempUnitCode; }
        }

        public DeviceProperty<RTDTemperatureUnit?> RTDTempUnitCode
        {
            get { return rtdTempUnitCode; }
        }

        public DeviceProperty<double?> ProcessTempDamping
        {
            get { return processTempDamping; }
        }

        public DeviceProperty<FixedTemperatureMode?> ProcessTempMode
        {
            get { return processTempMode; }
        }

        public DeviceProperty<DeviceVariableStatus?> ProcessTempStatusCode
        {
            get { return processTempStatus; }
        }

        public DeviceProperty<double?> ProcessTempUSL
        {
            get { return processTempUSL; }
        }

        public DeviceProperty<double?> ProcessTempLSL
        {
            get { return processTempLSL; }
        }

        public DeviceProperty<double?> ProcessTempMinimumSpan
        {
            get { return processTempMinimumSpan; }
        }

        public DeviceProperty<double?> ProcessTempR0
        {
            get { return processTempR0; }
        }

        public DeviceProperty<double?> ProcessTempA
        {
            get { return processTempA; }
        }

        public DeviceProperty<double?> ProcessTempB
        {
            get { return processTempB; }
        }

        public DeviceProperty<double?> ProcessTempC
        {
            get { return processTempC; }
        }

        public DeviceProperty<double?> ProcessTempLowerTrim
        {
            get { return processTempLowerTrim; }
        }

        public DeviceProperty<double?> ProcessTempUpperTrim
        {
            get { return processTempUpperTrim; }
        }

        public DeviceProperty<double?> FixedTempValue
        {
            get { return fixedTempValue; }
        }

        public DeviceProperty<TemperatureUnit?> FixedTempUnitCode
        {
            get { return fixedTempUnitCode; }
        }

        # endregion V2: Process Temperature

        # region V5: Sensor Temperature

        public DeviceProperty<double?> ModuleTempValue
        {
            get { return moduleTempValue; }
        }

        public DeviceProperty<TemperatureUnit?> ModuleTempUnitCode
        {
            get { return moduleTempUnitCode; }
        }

        public DeviceProperty<DeviceVariableStatus?> ModuleTempStatusCode
        {
            get { return moduleTempStatus; }
        }

        public DeviceProperty<double?> ModuleTempUSL
        {
            get { return moduleTempUSL; }
        }

        public DeviceProperty<double?> ModuleTempLSL
        {
            get { return moduleTempLSL; }
        }

        # endregion V5: Sensor Temperature

        # region V12: Calculated Density

        public DeviceProperty<double?> AuxDensity
        {
            get { return auxDensity; }
        }

        public DeviceProperty<DensityUnit?> AuxDensityUnitCode
        {
            get { return auxDensityUnitCode; }
        }

        # endregion V12: Calculated Density
        # region Alarm

        public DeviceProperty<AlarmDirectionCode?> AlarmDirection
        {
            get { return alarmDirection; }
        }

        public DeviceProperty<double?> AlarmHighCurrent
        {
            get { return alarmHighCurrent; }
        }

        public DeviceProperty<double?> AlarmLowCurrent
        {
            get { return alarmLowCurrent; }
        }

        public DeviceProperty<double?> AlarmHighSaturation
        {
            get { return alarmHighSaturation; }
        }

        public DeviceProperty<double?> AlarmLowSaturation
        {
            get { return alarmLowSaturation; }
        }

        # endregion Alarm

        # region Identifications

        /// <summary>
        /// A DeviceProperty separate from the plain TagName property; nothing in this class links
        /// the two.
        /// </summary>
        public DeviceProperty<string> Tag
        {
            get { return tag; }
        }

        public DeviceProperty<string> LongTag
        {
            get { return longTag; }
        }

        public DeviceProperty<ManufacturerCode?> IdentificationManufacturer
        {
            get { return identificationManufacturer; }
        }

        public DeviceProperty<DeviceTypeCode?> IdentificationModel
        {
            get { return identificationModel; }
        }

        public DeviceProperty<int?> IdentificationTransmitterSerialNumber
        {
            get { return identificationTransmitterSerialNumber; }
        }

        public DeviceProperty<int?> IdentificationModuleSerialNumber
        {
            get { return identificationModuleSerialNumber; }
        }

        public DeviceProperty<int?> IdentificationFeatureboardSerialNumber
        {
            get { return identificationFeatureboardSerialNumber; }
        }

        public DeviceProperty<SwitchState?> IdentificationWriteProtect
        {
            get { return identificationWriteProtect; }
        }

        public DeviceProperty<DateTime?> IdentificationDate
        {
            get { return identificationDate; }
        }

        public DeviceProperty<string> IdentificationDescriptor
        {
            get { return identificationDescriptor; }
        }

        public DeviceProperty<string> IdentificationMessage
        {
            get { return identificationMessage; }
        }

        public DeviceProperty<string> IdentificationModelNumber1
        {
            get { return identificationModelNumber1; }
        }

        public DeviceProperty<string> IdentificationModelNumber2
        {
            get { return identificationModelNumber2; }
        }

        public DeviceProperty<string> IdentificationModelNumber3
        {
            get { return identificationModelNumber3; }
        }

        public DeviceProperty<string> IdentificationModelNumber4
        {
            get { return identificationModelNumber4; }
        }

        public DeviceProperty<int?> IdentificationUniversalRev
        {
            get { return identificationUniversalRev; }
        }

        public DeviceProperty<int?> IdentificationDeviceRev
        {
            get { return identificationDeviceRev; }
        }

        public DeviceProperty<int?> IdentificationSoftwareRev
        {
            get { return identificationSoftwareRev; }
        }

        public DeviceProperty<int?> IdentificationHardwareRev
        {
            get { return identificationHardwareRev; }
        }

        # endregion Identifications

        # region LCD

        public DeviceProperty<bool> LcdDiffPress
        {
            get { return lcdDiffPress; }
        }

        public DeviceProperty<bool> LcdAbsolutePress
        {
            get { return lcdAbsolutePress; }
        }

        public DeviceProperty<bool> LcdGagePress
        {
            get { return lcdGagePress; }
        }

        public DeviceProperty<bool> LcdProcessTemp
        {
            get { return lcdProcessTemp; }
        }

        public DeviceProperty<bool> LcdModuleTemp
        {
            get { return lcdModuleTemp; }
        }

        public DeviceProperty<bool> LcdFlowRate
        {
            get { return lcdFlowRate; }
        }

        public DeviceProperty<bool> LcdEnergyRate
        {
            get { return lcdEnergyRate; }
        }

        public DeviceProperty<bool> LcdTotalizer
        {
            get { return lcdTotalizer; }
        }

        public DeviceProperty<bool> LcdOutputPercent
        {
            get { return lcdOutputPercent; }
        }

        # endregion LCD

        # region Comm

        public DeviceProperty<int?> CommPollingAddress
        {
            get { return commPollingAddress; }
        }

        public DeviceProperty<ModeSelect?> CommLoopMode
        {
            get { return commLoopMode; }
        }

        public DeviceProperty<SwitchState?> CommBurstEnable
        {
            get { return commBurstEnable; }
        }

        public DeviceProperty<BurstCommandNumber?> CommBurstOption
        {
            get { return commBurstOption; }
        }

        public DeviceProperty<DeviceVariableCode?> CommBurstSlot0
        {
            get { return commBurstSlot0; }
        }

        public DeviceProperty<DeviceVariableCode?> CommBurstSlot1
        {
            get { return commBurstSlot1; }
        }

        public DeviceProperty<DeviceVariableCode?> CommBurstSlot2
        {
            get { return commBurstSlot2; }
        }

        public DeviceProperty<DeviceVariableCode?> CommBurstSlot3
        {
            get { return commBurstSlot3; }
        }

        # endregion Comm

        # region Materials

        public DeviceProperty<SensorCode?> MatlSensorType
        {
            get { return matlSensorType; }
        }
        public DeviceProperty<SensorConfigCode?> MatlSensorConfig
        {
            get { return matlSensorConfig; }
        }

        public DeviceProperty<SensorIsolatorMaterialCode?> MatlIsolatorMaterial
        {
            get { return matlIsolatorMaterial; }
        }

        public DeviceProperty<SensorFillFluidCode?> MatlFillFluid
        {
            get { return matlFillFluid; }
        }

        public DeviceProperty<FlangeTypeCode?> MatlConnector
        {
            get { return matlConnector; }
        }

        public DeviceProperty<FlangeMaterialCode?> MatlConnectorMaterial
        {
            get { return matlConnectorMaterial; }
        }

        public DeviceProperty<ORingMaterialCode?> MatlORingMaterial
        {
            get { return matlORingMaterial; }
        }

        public DeviceProperty<DrainVentMaterialCode?> MatlDrainVentMaterial
        {
            get { return matlDrainVentMaterial; }
        }

        public DeviceProperty<int?> MatlRemSealNumber
        {
            get { return matlRemSealNumber; }
        }
        public DeviceProperty<RemSealTypeCode?> MatlRemSealType
        {
            get { return matlRemSealType; }
        }
        public DeviceProperty<RemSealIsoMatCode?> MatlRemSealIsoMaterial
        {
            get { return matlRemSealIsoMaterial; }
        }

        public DeviceProperty<RemSealFillFluidCode?> MatlRemSealFillFluid
        {
            get { return matlRemSealFillFluid; }
        }

        public DeviceProperty<bool> MatlSensorDP
        {
            get { return matlSensorDP; }
        }

        public DeviceProperty<bool> MatlSensorAP
        {
            get { return matlSensorAP; }
        }

        public DeviceProperty<bool> MatlSensorGP
        {
            get { return matlSensorGP; }
        }

        public DeviceProperty<bool> MatlSensorPT
        {
            get { return matlSensorPT; }
        }

        # endregion Materials

        # region Statuses

        # region Statuses diagnostic

        public DeviceProperty<bool> StatusNonVolativeMemoryError
        {
            get { return statusNonVolativeMemoryError; }
        }

        public DeviceProperty<bool> StatusNonVolativeMemoryWarning
        {
            get { return statusNonVolativeMemoryWarning; }
        }

        public DeviceProperty<bool> StatusFeatureBoardError
        {
            get { return statusFeatureBoardError; }
        }

        public DeviceProperty<bool> StatusFeatureBoardCommError
        {
            get { return statusFeatureBoardCommError; }
        }

        public DeviceProperty<bool> StatusMaintenanceRequired
        {
            get { return statusMaintenanceRequired; }
        }

        public DeviceProperty<bool> StatusModuleCommFailure
        {
            get { return statusModuleCommunicationFailure; }
        }

        public DeviceProperty<bool> StatusProcessTempSensorFailure
        {
            get { return statusProcessTempSensorFailure; }
        }

        public DeviceProperty<bool> StatusSensorMissing
        {
            get { return statusSensorMissing; }
        }

        public DeviceProperty<bool> StatusLcdUpdateError
        {
            get { return statusLcdUpdateError; }
        }

        public DeviceProperty<bool> StatusFlowConfigDownloadError
        {
            get { return statusFlowConfigDownloadError; }
        }

        public DeviceProperty<bool> StatusEnergyRateNotValid
        {
            get { return statusEnergyRateNotValid; }
        }

        public DeviceProperty<bool> StatusPrimaryOutOfLimit
        {
            get { return statusPrimaryOutOfLimit; }
        }

        public DeviceProperty<bool> StatusNonPrimaryOutOfLimit
        {
            get { return statusNonPrimaryOutOfLimit; }
        }

        public DeviceProperty<bool> StatusConfigChanged
        {
            get { return statusConfigChanged; }
        }

        public DeviceProperty<int> StatusConfigChangeCount
        {
            get { return statusConfigChangeCount; }
        }

        public DeviceProperty<bool> StatusColdStart
        {
            get { return statusColdStart; }
        }

        public DeviceProperty<bool> StatusDeviceVariableAlert
        {
            get { return statusDeviceVariableAlert; }
        }

        public DeviceProperty<bool> StatusModuleTempOutOfLimit
        {
            get { return statusModuleTempOutOfLimit; }
        }

        public DeviceProperty<bool> StatusDiffPressOutOfLimit
        {
            get { return statusDiffPressOutOfLimit; }
        }

        public DeviceProperty<bool> StatusStaticPressOutOfLimit
        {
            get { return statusStaticPressOutOfLimit; }
        }

        public DeviceProperty<bool> StatusProcessTempOutOfLimit
        {
            get { return statusProcessTempOutOfLimit; }
        }

        public DeviceProperty<bool> StatusFlowRateOutOfLimit
        {
            get { return statusFlowRateOutOfLimit; }
        }

        public DeviceProperty<bool> StatusReverseFlowDetected
        {
            get { return statusReverseFlowDetected; }
        }

        public DeviceProperty<bool> StatusEnergyRateOutOfLimit
        {
            get { return statusEnergyRateOutOfLimit; }
        }

        public DeviceProperty<bool> StatusUpdatingFlowConfig
        {
            get { return statusUpdatingFlowConfig; }
        }

        public DeviceProperty<bool> StatusSensorModuleFailure
        {
            get { return statusSensorModuleFailure; }
        }

        public DeviceProperty<bool> StatusSensorModuleIncompatibility
        {
            get { return statusSensorModuleIncompatibility; }
        }

        public DeviceProperty<bool> StatusStaticPressureSensorMissing
        {
            get { return statusStaticPressureSensorMissing; }
        }

        public DeviceProperty<bool> StatusFieldDeviceMalfunction
        {
            get { return statusFieldDeviceMalfunction; }
        }

        # endregion Statuses diagnostic

        /// <summary>
        /// Nothing in this class writes it, yet IsChangeable reads its flags on every online test.
        /// </summary>
        public DeviceProperty<StatusOptions?> AuxStatusDataStatus
        {
            get { return auxStatusDataStatus; }
        }

        # endregion Statuses

        # region PV DV VariableMapping

        public DeviceProperty<DeviceVariableCode?> VarMapPrimary
        {
            get { return varMapPrimary; }
        }

        /// <summary>
        /// Filled from the mapped variable's limits while offline, and flagged read-only by
        /// ManualCtor.
        /// </summary>
        public DeviceProperty<double?> VarMapPrimaryLSL
        {
            get { return varMapPrimaryLSL; }
        }

        public DeviceProperty<double?> VarMapPrimaryUSL
        {
            get { return varMapPrimaryUSL; }
        }

        public DeviceProperty<double?> VarMapPrimaryMinimumSpan
        {
            get { return varMapPrimaryMinimumSpan; }
        }

        # endregion PV DV VariableMapping

        # region SV, TV, FV VariableMapping

        /// <summary>
        /// SvUnit switches on this value with the same cases PvUnit uses for VarMapPrimary.
        /// </summary>
        public DeviceProperty<DeviceVariableCode?> VarMap2
        {
            get { return varMap2; }
        }
		
        public DeviceProperty<DeviceVariableCode?> VarMap3
        {
            get { return varMap3; }
        }
		
        public DeviceProperty<DeviceVariableCode?> VarMap4
        {
            get { return varMap4; }
        }

        # endregion

        #endregion Properties

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised only by the plain properties DPSensorRange, DeviceAddress, IsOnline and TagName.
        /// DeviceProperty edits arrive through DevicePropertyChanged instead.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Indicates that the value of requested property was changed.
        /// </summary>
        /// <param name="propName"></param>
        private void OnPropertyChanged(string propName)
        {
            // Sender is this object and the name is one of the Id constants. Listeners compare
            // against those constants, not the C# property names.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        #endregion
        #region IONowDevice<DeviceEntity> Members

        /// <summary>
        /// Raised once per IdChanged of a subscribed property, with that property in the args.
        /// </summary>
        public event EventHandler<DeviceChangedEventArgs> DevicePropertyChanged;

        /// <summary>
        /// Subscribe to property changed
        /// </summary>
        private void InitPropertyChanged()
        {
            // Public instance properties only, so the static Instance is not visited, while public
            // properties inherited from Device are.
            foreach (PropertyInfo prop in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                // The Name of a closed generic type is the open name with its arity,
                // "DeviceProperty`1", for every T. So this test matches every DeviceProperty<T>
                // property, not only DeviceProperty<object>.
                if (prop.PropertyType.Name.Equals(typeof(DeviceProperty<object>).Name))
                {
                    // Reads from this rather than Instance, because Instance is still null while
                    // the constructor runs. Reading it here would start a second construction.
                    IDeviceProperty value = prop.GetValue(this, null) as IDeviceProperty;
                    // Properties holding null are skipped, as are those the filter rejects, such
                    // as status flags, non-LCD bools and Dynamic readings.
                    if (value != null && IsSubcribeToDeviceChanged(value, prop.PropertyType))
                    {
                        // A C# event keeps one entry per +=, so running InitPropertyChanged twice
                        // would deliver every edit twice.
                        value.PropertyChanged += OnDevicePropertyChanged;
                    }
                }
            }
        }
        /// <summary>
        /// If device property should be notified during device refresh about it's status 
        /// check current conditions: device type, mv options, IO, etc and report it.
        /// </summary>
        /// <param name="value">Device property instance</param>
        /// <param name="propertyType">type of device property to detect boolean LCD and status</param>
        /// <returns>true if device edit view need to know about $value,false not need</returns>
        public static Boolean IsSubcribeToDeviceChanged(IDeviceProperty value, Type propertyType)
        {
            // condition how to subsctibe
            Boolean isSubscribe = ((propertyType == typeof(DeviceProperty<Boolean>)) && value.Name.Contains("Lcd") == false) == false
                && value.Name.Contains("Status") == false;
            // forced dynamic may be static
            isSubscribe &= (value.Dynamic == false) ;
            // The rule: a DeviceProperty<bool> is subscribed only when its name contains "Lcd", a
            // name containing "Status" is never subscribed, and a Dynamic property is never
            // subscribed. All other types pass. For example, LcdFlowRate and FlowRateUSL pass,
            // while MatlSensorDP, AnalogOutputFixed, FlowRateStatusCode and FlowRateValue do not.
            // IsChangeable starts from this same test, so it also decides which edits count toward
            // Changed.
            return isSubscribe;
        }

        /// <summary>
        /// Handle property changed event of user available baseProperty.
        /// </summary>
        /// <param name="sender">device property instance</param>
        /// <param name="e">event args with id of a property</param>
        private void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A sender that is not an IDeviceProperty is ignored; all subscriptions attach to
            // DeviceProperty objects.
            IDeviceProperty dp = sender as IDeviceProperty;
            if (dp == null)
            {
                return;
            }
            // Only the IdChanged notification counts, and any other name raised by a
            // DeviceProperty is ignored. Subscribers of DevicePropertyChanged hear of the edit
            // before the linked values are updated below.
            if (e.PropertyName.Equals(DeviceProperty<object>.IdChanged))
            {
                // invoke DevicePropertyChanged
                if (DevicePropertyChanged != null)
                {
                    // Raised synchronously, so handlers run before UpdateRefreshRelations and
                    // still see the old linked values.
                    DevicePropertyChanged(this, new DeviceChangedEventArgs(dp));
                }
                // modify dependent automatic changes
                UpdateRefreshRelations(dp);
            }
        }

        /// <summary>
        /// Modify a automatic changes only when device is offline
        /// </summary>
        /// <param name="property">currect property which parameter changed</param>
        private void UpdateRefreshRelations(IDeviceProperty property)
        {
            // Linked values are filled in only while offline, and only for keys of
            // RefreshRelations; online, an edit changes just the edited property. Among the keys,
            // only VarMapPrimary, the two ProcessTemp limits, the two primary limits, FlowRateUSL
            // and EnergyRateUSL lead to a write here. The unit-code keys pass this check and then
            // match no branch.
            if (!IsOnline && RefreshRelations.ContainsKey(property))
            {
                // VarMapPrimary changed
                if (property == VarMapPrimary)
                {
                    // An empty mapping takes the else branch, which clears both primary limits.
                    if (VarMapPrimary.Value != null)
                    {
                        // Copies the limits of the newly mapped variable into the primary limits;
                        // the minimum span is not copied. Codes without a case, such as
                        // SensorTemperature and TotalizedFlow, clear both limits, just as an empty
                        // mapping does.
                        switch (VarMapPrimary.Value.Value)
                        {
                            // Each case reads the limits of the mapped variable straight from its
                            // DeviceProperty, the same objects VarInfo holds for that code.
                            case DeviceVariableCode.AbsolutePressure:
                                VarMapPrimaryUSL.Value = StaticPressAbsoluteUSL.Value;
                                VarMapPrimaryLSL.Value = StaticPressAbsoluteLSL.Value;
                                break;
                            case DeviceVariableCode.DifferentialPressure:
                                VarMapPrimaryUSL.Value = DiffPressUSL.Value;
                                VarMapPrimaryLSL.Value = DiffPressLSL.Value;
                                break;
                            // Writes the lower limit before the upper one. The primary limits are
                            // subscribed parameters, so any IdChanged these writes raise comes
                            // back here as a new edit, and with ProcessTemperature mapped that
                            // edit is mirrored into the process limit it came from.
                            case DeviceVariableCode.ProcessTemperature:
                                VarMapPrimaryLSL.Value = ProcessTempLSL.Value;
                                VarMapPrimaryUSL.Value = ProcessTempUSL.Value;
                                break;
                            case DeviceVariableCode.FlowOutput:
                                VarMapPrimaryUSL.Value = FlowRateUSL.Value;
                                VarMapPrimaryLSL.Value = FlowRateLSL.Value;
                                break;
                            case DeviceVariableCode.EnergyFlow:
                                VarMapPrimaryLSL.Value = EnergyRateLSL.Value;
                                VarMapPrimaryUSL.Value = EnergyRateUSL.Value;
                                break;
                            case DeviceVariableCode.GagePressure:
                                VarMapPrimaryLSL.Value = StaticPressGageLSL.Value;
                                VarMapPrimaryUSL.Value = StaticPressGageUSL.Value;
                                break;
                            default:
                                // Codes without a case, SensorTemperature and TotalizedFlow among
                                // them, leave both primary limits empty.
                                VarMapPrimaryUSL.Value = null;
                                VarMapPrimaryLSL.Value = null;
                                break;
                        }
                    }
                    else
                    {
                        // Clearing both limits when the mapping is emptied keeps stale limits from
                        // a previous variable from staying behind.
                        VarMapPrimaryUSL.Value = null;
                        VarMapPrimaryLSL.Value = null;
                    }
                }
                else if (VarMapPrimary !=null && VarMapPrimary.Value == DeviceVariableCode.ProcessTemperature)
                {
                    // While the primary variable is process temperature, the limits are mirrored
                    // both ways: an edit to a ProcessTemp limit goes to the matching primary
                    // limit, and an edit to a primary limit goes back. The copy is chosen from the
                    // current mapping, not from the target lists in RefreshRelations.
                    if (property == ProcessTempUSL)
                        VarMapPrimaryUSL.Value = ProcessTempUSL.Value;
                        else if (property == ProcessTempLSL)
                        varMapPrimaryLSL.Value = ProcessTempLSL.Value;
                        else if (property == VarMapPrimaryUSL)
                        processTempUSL.Value = VarMapPrimaryUSL.Value;
                        else if (property == VarMapPrimaryLSL && ProcessTempLSL != null)
                        ProcessTempLSL.Value = VarMapPrimaryLSL.Value;
                }
                else if (VarMapPrimary != null && VarMapPrimary.Value == DeviceVariableCode.FlowOutput)
                {
                    // With flow mapped, only the upper limit is mirrored. FlowRateLSL is not a
                    // relation key, so a lower-limit edit is never copied. The energy branch below
                    // follows the same upper-only rule.
                    if (property == FlowRateUSL)
                        VarMapPrimaryUSL.Value = FlowRateUSL.Value;
                    else if (property == VarMapPrimaryUSL && FlowRateUSL != null)
                        FlowRateUSL.Value = VarMapPrimaryUSL.Value;
                }
                else if (VarMapPrimary != null && VarMapPrimary.Value == DeviceVariableCode.EnergyFlow)
                {
                    // The energy branch copies only upper limits, in both directions; lower limits
                    // of energy are never mirrored.
                    if (property == EnergyRateUSL)
                        VarMapPrimaryUSL.Value = EnergyRateUSL.Value;
                    else if (property == VarMapPrimaryUSL && EnergyRateUSL != null)
                        EnergyRateUSL.Value = VarMapPrimaryUSL.Value;
                }

            }
        }

        /// <summary>
        /// Maps a device unit code to a calc-library unit. Codes without a case give null. So do
        /// the six standard and normal volume codes when param is null, so callers must expect
        /// null.
        /// </summary>
        public static Velledex.Common.Calc.Units.Unit ConvertUnits(UnitsCode from, double? param = null)
        {
            // Starts null, so a code that reaches no assignment returns null.
            Velledex.Common.Calc.Units.Unit rez = null;
            // Switches on the Unit member of the device code; each case compares it with a
            // UnitCodes constant.
            switch (from.Unit)
            {
                // Fixed units come from shared members of the calculation library; only the six
                // standard and normal volume cases build a new Unit.
                case Velledex.EA.Entities.UnitCodes.MassFlowGrH:
                    rez = Velledex.Common.Calc.Units.MassFlowGrH;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowGrMin:
                    rez = Velledex.Common.Calc.Units.MassFlowGrMin;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowGrSec:
                    rez = Velledex.Common.Calc.Units.MassFlowGrSec;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowKgDay:
                    rez = Velledex.Common.Calc.Units.MassFlowKgDay;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowKgH:
                    rez = Velledex.Common.Calc.Units.MassFlowKgH;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowKgMin:
                    rez = Velledex.Common.Calc.Units.MassFlowKgMin;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowKgSec:
                    rez = Velledex.Common.Calc.Units.MassFlowKgSec;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowLbDay:
                    rez = Velledex.Common.Calc.Units.MassFlowLbDay;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowLbH:
                    rez = Velledex.Common.Calc.Units.MassFlowLbH;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowLbMin:
                    rez = Velledex.Common.Calc.Units.MassFlowLbMin;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowLbSec:
                    rez = Velledex.Common.Calc.Units.MassFlowLbSec;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowMetTonDay:
                    rez = Velledex.Common.Calc.Units.MassFlowMetTonDay;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowMetTonH:
                    rez = Velledex.Common.Calc.Units.MassFlowMetTonH;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowMetTonMin:
                    rez = Velledex.Common.Calc.Units.MassFlowMetTonMin;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowNM3H:
                    // Built anew on every call from param, with factor 101.94066 / param; param 2
                    // gives 50.97033. Param 0 gives positive infinity through double division, not
                    // an exception.
                    if (param.HasValue)
                        rez = new Velledex.Common.Calc.Units.Unit("en-US=NmlCum/h",
                            "en-US=Normal Cubic Meters per Hour", "", "Mass Flow",
                            (101.94066 / param.Value), 0, null, null, false);
                    // With no param, rez stays null and this break returns null.
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowStdUftMin:
                    // Factor 60 / param; param 4 gives 15.
                    if (param.HasValue)
                        rez = new Velledex.Common.Calc.Units.Unit("en-US=StdCuft/min",
                            "en-US=Std Cubic ft per Minute", "", "Mass Flow",
                            (60 / param.Value), 0, null, null, false);
                    break;
                case Velledex.EA.Entities.UnitCodes.MassFlowStdm3H:
                    // Same factor as the NM3H case above; only the labels differ.
                    if (param.HasValue)
                        rez = new Velledex.Common.Calc.Units.Unit("en-US=StdCum/h",
                            "en-US=StdCubic Meters per Hour", "", "Mass Flow",
                            (101.94066 / param.Value), 0, null, null, false);
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowBarrelsD:
                    rez = Velledex.Common.Calc.Units.VolumeFlowBarrelsD;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowBarrelsH:
                    rez = Velledex.Common.Calc.Units.VolumeFlowBarrelsH;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowCuftD:
                    rez = Velledex.Common.Calc.Units.VolumeFlowCuftD;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowCuftH:
                    rez = Velledex.Common.Calc.Units.VolumeFlowCuftH;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowCuftMin:
                    rez = Velledex.Common.Calc.Units.VolumeFlowCuftMin;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowCuftS:
                    rez = Velledex.Common.Calc.Units.VolumeFlowCuftS;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowCumD:
                    rez = Velledex.Common.Calc.Units.VolumeFlowCumD;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowCumH:
                    rez = Velledex.Common.Calc.Units.VolumeFlowCumH;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowCumMin:
                    rez = Velledex.Common.Calc.Units.VolumeFlowCumMin;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowCumS:
                    rez = Velledex.Common.Calc.Units.VolumeFlowCumS;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowGalD:
                    rez = Velledex.Common.Calc.Units.VolumeFlowGalD;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowGalH:
                    rez = Velledex.Common.Calc.Units.VolumeFlowGalH;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowGalMin:
                    rez = Velledex.Common.Calc.Units.VolumeFlowGalMin;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowGalS:
                    rez = Velledex.Common.Calc.Units.VolumeFlowGalS;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowLiterH:
                    rez = Velledex.Common.Calc.Units.VolumeFlowLiterH;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowLiterMin:
                    rez = Velledex.Common.Calc.Units.VolumeFlowLiterMin;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeFlowLiterS:
                    rez = Velledex.Common.Calc.Units.VolumeFlowLiterS;
                    break;
                // Only two temperature units have cases; any other temperature code falls to
                // default and gives null.
                case Velledex.EA.Entities.UnitCodes.DegreesCelsius:
                    rez = Velledex.Common.Calc.Units.DegreesCelsius;
                    break;
                case Velledex.EA.Entities.UnitCodes.DegreesFahrenheit:
                    rez = Velledex.Common.Calc.Units.DegreesFahrenheit;
                    break;
                // Pressure cases map one-to-one, though some target names differ, such as InH2O to
                // InWater and MmH2O to MmWater.
                case Velledex.EA.Entities.UnitCodes.PressureAtm:
                    rez = Velledex.Common.Calc.Units.PressureAtm;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureBar:
                    rez = Velledex.Common.Calc.Units.PressureBar;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureFtWater68F:
                    rez = Velledex.Common.Calc.Units.PressureFtWater68F;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureGCm2:
                    rez = Velledex.Common.Calc.Units.PressureGCm2;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureInH2O4DegC:
                    rez = Velledex.Common.Calc.Units.PressureInH2O4DegC;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureInH2O60F:
                    rez = Velledex.Common.Calc.Units.PressureInWater60F;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureInH2O68F:
                    rez = Velledex.Common.Calc.Units.PressureInWater68F;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureInHg0C:
                    rez = Velledex.Common.Calc.Units.PressureInHg0C;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureKgCm2:
                    rez = Velledex.Common.Calc.Units.PressureKgCm2;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureKPa:
                    rez = Velledex.Common.Calc.Units.PressureKPa;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureMbar:
                    rez = Velledex.Common.Calc.Units.PressureMbar;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureMmH2O4DegC:
                    rez = Velledex.Common.Calc.Units.PressureMmWater4C;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureMmH2O68F:
                    rez = Velledex.Common.Calc.Units.PressureMmWater68F;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureMmHg0C:
                    rez = Velledex.Common.Calc.Units.PressureMmHg0C;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureMPa:
                    rez = Velledex.Common.Calc.Units.PressureMPa;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressurePa:
                    rez = Velledex.Common.Calc.Units.PressurePa;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressurePsi:
                    rez = Velledex.Common.Calc.Units.PressurePsi;
                    break;
                case Velledex.EA.Entities.UnitCodes.PressureTorr:
                    rez = Velledex.Common.Calc.Units.PressureTorr;
                    break;
                // Mass cases mix fixed units with the param-based normal and standard volume
                // units.
                case Velledex.EA.Entities.UnitCodes.MassG:
                    rez = Velledex.Common.Calc.Units.MassG;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassKg:
                    rez = Velledex.Common.Calc.Units.MassKg;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassLb:
                    rez = Velledex.Common.Calc.Units.MassLb;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassLongTon:
                    rez = Velledex.Common.Calc.Units.MassLongTon;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassMetTon:
                    rez = Velledex.Common.Calc.Units.MassMetTon;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassNM3:
                    // Factor 0.02831685 / param; param 0.5 gives 0.0566337. The StdM3 case below
                    // uses the same factor.
                    if (param.HasValue)
                        rez = new Velledex.Common.Calc.Units.Unit("en-US=NM3",
                            "en-US=NmlCum", "", "Mass",
                            (0.02831685 / param.Value), 0, null, null, false);
                    break;
                case Velledex.EA.Entities.UnitCodes.MassOunce:
                    rez = Velledex.Common.Calc.Units.MassOunce;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassShortTon:
                    rez = Velledex.Common.Calc.Units.MassShortTon;
                    break;
                case Velledex.EA.Entities.UnitCodes.MassStdUft:
                    // Factor 1 / param; param 0.8 gives 1.25.
                    if (param.HasValue)
                        rez = new Velledex.Common.Calc.Units.Unit("en-US=SCF",
                            "en-US=StdCuft", "", "Mass",
                            (1 / param.Value), 0, null, null, false);
                    break;
                case Velledex.EA.Entities.UnitCodes.MassStdM3:
                    if (param.HasValue)
                        rez = new Velledex.Common.Calc.Units.Unit("en-US=SM3",
                            "en-US=StdCum", "", "Mass",
                            (0.02831685 / param.Value), 0, null, null, false);
                    break;
                // Volume and energy flow codes map to fixed units and ignore param.
                case Velledex.EA.Entities.UnitCodes.VolumeBarrels:
                    rez = Velledex.Common.Calc.Units.VolumeBarrel;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeCuFt:
                    rez = Velledex.Common.Calc.Units.VolumeCuFt;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeCuM:
                    rez = Velledex.Common.Calc.Units.VolumeCuM;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeGal:
                    rez = Velledex.Common.Calc.Units.VolumeGal;
                    break;
                case Velledex.EA.Entities.UnitCodes.VolumeLiters:
                    rez = Velledex.Common.Calc.Units.VolumeLiter;
                    break;
                case Velledex.EA.Entities.UnitCodes.EnergyFlowBtuH:
                    rez = Velledex.Common.Calc.Units.EnergyFlowBtuH;
                    break;
                case Velledex.EA.Entities.UnitCodes.EnergyFlowMJoulH:
                    rez = Velledex.Common.Calc.Units.EnergyFlowMJouleH;
                    break;
                case Velledex.EA.Entities.UnitCodes.EnergyFlowThermD:
                    rez = Velledex.Common.Calc.Units.EnergyFlowThermsDay;
                    break;
				
                // Any code not listed returns null rather than throwing, so callers must check the
                // result.
                default:
                    rez = null;
                    break;
            }
            // May be null for an unknown code or for a volume-based code called without param.
            return rez; 
        }

        // Instant conversion of AO ranges
        private void ConvertAoRanges(Velledex.Common.Calc.Units.Unit from, Velledex.Common.Calc.Units.Unit to)
        {
            // If either unit is unknown, both range values are dropped, since a number without a
            // known unit cannot be converted. Otherwise each bound converts on its own, and an
            // empty bound stays empty.
            if (from == null || to == null)
            {
                // Both bounds are cleared together, so a bound converted in a known unit never
                // stays beside one that could not be converted.
                this.AnalogOutputLowerRange.Set(null);
                this.AnalogOutputUpperRange.Set(null);
            }
            else
            {
                // The upper bound converts first; the two conversions are independent, and an
                // empty bound is skipped.
                if (this.AnalogOutputUpperRange.Value != null)
                    this.AnalogOutputUpperRange.Set(
                        Velledex.Common.Calc.Units.Convert(from, to, this.AnalogOutputUpperRange.Value.Value));
                // Same conversion for the lower bound, with the same from and to units.
                if (this.AnalogOutputLowerRange.Value != null)
                    this.AnalogOutputLowerRange.Set(
                        Velledex.Common.Calc.Units.Convert(from, to, this.AnalogOutputLowerRange.Value.Value));
            }
        }


        #endregion IONowDevice<DeviceEntity> Members

        #region Methods
            /// <summary>
            /// Raises its name on every set, even when the value is unchanged; DeviceAddress and
            /// TagName behave the same.
            /// </summary>
            public int DPSensorRange
            {
                get
                { return curDPSensorRange.Value; }
                set
                {
                    // Writes through the EAInt holder created in the constructor; the holder must
                    // exist before any get or set.
                    curDPSensorRange.Value = value;
                    OnPropertyChanged(IdDPSensorRange);
                }
            }

             public int DeviceAddress
            {
                get { return curDeviceAddress.Value; }
                set
                {
                    // Raises DeviceAddress after the store, so listeners reading the property see
                    // the new value.
                    curDeviceAddress.Value = value;
                    OnPropertyChanged(IdDeviceAddress);
                }
            }

             /// <summary>
             /// curIsOnline starts false, so a new object is offline and UpdateRefreshRelations is
             /// active from the start.
             /// </summary>
             public bool IsOnline
             {
                 get
                 {
                     // Backed by a plain bool, not a DeviceProperty, so it never enters the
                     // reflection loops as a parameter.
                     return curIsOnline;
                 }
                 set
                 {
                     // Only a real transition acts, so setting the current value raises nothing.
                     if (value != curIsOnline)
                     {
                         // Stored before the clearing below, so anything reacting to those sets
                         // already sees the new state.
                         curIsOnline = value;

                         // Going offline clears the live readings and the per-variable status
                         // codes, so nothing read on the last connection stays behind; units,
                         // limits and configuration are kept. Going online clears nothing. Each
                         // cleared property is Dynamic or has "Status" in its name, so clearing
                         // raises no DevicePropertyChanged and sets off no linked updates.
                         if (!value) // reset this values
                         {
                             // The count is a plain int, so it goes back to 0 rather than null.
                             StatusConfigChangeCount.Set(0);
                             // The readings are cleared through Set; their names or Dynamic flags
                             // keep this from counting as edits.
                             AuxDensity.Set(null);
                             FlowEnthalpy.Set(null);

                             FlowRateValue.Set(null);
                             EnergyRateValue.Set(null);
                             TotalizerValue.Set(null);

                             ModuleTempValue.Set(null);
                             DiffPressValue.Set(null);
                             StaticPressAbsoluteValue.Set(null);
                             StaticPressGageValue.Set(null);
                             ProcessTempValue.Set(null);

                             AnalogOutputValue.Set(null);
                             AnalogOutputPercentRange.Set(null);

                             // The per-variable status codes go to null along with the readings,
                             // so a stale status never stays beside an empty value.
                             FlowRateStatusCode.Set(null);
                             EnergyRateStatusCode.Set(null);
                             TotalizerStatusCode.Set(null);

                             ModuleTempStatusCode.Set(null);
                             DiffPressStatusCode.Set(null);
                             StaticPressAbsoluteStatusCode.Set(null);
                             StaticPressGageStatusCode.Set(null);
                             ProcessTempStatusCode.Set(null);
                         }
                         // Raised as "IsOnline" on both transitions, after any clearing above.
                         OnPropertyChanged(IdDeviceStatus);
                     }
                 }
             }

             public string TagName
             {
                 get
                 { return curTagName.Value; }
                 set
                 {
                     // TagName raises DeviceTag, not TagName; see the Id constants below.
                     curTagName.Value = value;
                     OnPropertyChanged(IdDeviceTag);
                 }
             }

             //Device unit 
             public IDeviceProperty PvUnit
             {
                 get
                 {
                     // Starts null, so an empty mapping or an unhandled code returns null.
                     IDeviceProperty rez = null;
                     // The unit property of whatever the primary variable maps to. It is null when
                     // unmapped, or for codes without a case such as SensorTemperature.
                     if (VarMapPrimary.Value != null)
                         switch (VarMapPrimary.Value.Value)
                         {
                             case DeviceVariableCode.AbsolutePressure:
                                 // Reads from Instance, not this; for the shared object they are
                                 // the same, but this getter must not run before Instance is
                                 // assigned.
                                 rez = Instance.StaticPressAbsoluteUnitCode;
                                 break;
                             case DeviceVariableCode.DifferentialPressure:
                                 rez = Instance.DiffPressUnitCode;
                                 break;
                             case DeviceVariableCode.EnergyFlow:
                                 rez = Instance.EnergyRateUnitCode;
                                 break;
                             case DeviceVariableCode.FlowOutput:
                                 rez = Instance.FlowRateUnitCode;
                                 break;
                             case DeviceVariableCode.GagePressure:
                                 rez = Instance.StaticPressGageUnitCode;
                                 break;
                             case DeviceVariableCode.ProcessTemperature:
                                 rez = Instance.ProcessTempUnitCode;
                                 break;
                             case DeviceVariableCode.TotalizedFlow:
                                 // Returns TotalizerUnitCode for TotalizedFlow, although mapping
                                 // TotalizedFlow leaves the primary limits empty in
                                 // UpdateRefreshRelations.
                                 rez = Instance.TotalizerUnitCode;
                                 break;
                         }
                     return rez;
                 }
             }

             public IDeviceProperty SvUnit
             {
                 get
                 {
                     // Unlike PvUnit, VarMap2 is no relation key, so this unit can change without
                     // any limit update.
                     IDeviceProperty rez = null;
                     // The same mapping, applied to VarMap2.
                     if (VarMap2.Value != null)
                         switch (VarMap2.Value.Value)
                         {
                             case DeviceVariableCode.AbsolutePressure:
                                 rez = Instance.StaticPressAbsoluteUnitCode;
                                 break;
                             case DeviceVariableCode.DifferentialPressure:
                                 rez = Instance.DiffPressUnitCode;
                                 break;
                             case DeviceVariableCode.EnergyFlow:
                                 rez = Instance.EnergyRateUnitCode;
                                 break;
                             case DeviceVariableCode.FlowOutput:
                                 rez = Instance.FlowRateUnitCode;
                                 break;
                             case DeviceVariableCode.GagePressure:
                                 rez = Instance.StaticPressGageUnitCode;
                                 break;
                             case DeviceVariableCode.ProcessTemperature:
                                 rez = Instance.ProcessTempUnitCode;
                                 break;
                             case DeviceVariableCode.TotalizedFlow:
                                 rez = Instance.TotalizerUnitCode;
                                 break;
                         }
                     return rez;
                 }
             }

             // Add code, because it doesn't exist in wizard, but needed
             private void ManualCtor()
             {
                 // InitPropertyChanged relies on the Dynamic flags, which the constructor sets
                 // before calling this method.
                 InitUnitPropertiesList();
                 // Subscribes after the Dynamic flags and unit list are in place; the filter reads
                 // those flags at this point.
                 InitPropertyChanged();
                 // Set after subscription. The two primary limits are filled from the mapped
                 // variable in UpdateRefreshRelations.
                 VarMapPrimaryUSL.ReadOnly = true;
                 // ReadOnly is set on the primary limits only after subscription, so they are
                 // still subscribed like any other nullable double.
                 VarMapPrimaryLSL.ReadOnly = true;
             }

        /// <summary>
        /// Fills the list returned by UnitProperties; it holds the same DeviceProperty objects the
        /// getters return.
        /// </summary>
        private void InitUnitPropertiesList()
        {
            // Cleared first so a repeat call rebuilds the list instead of appending duplicates.
            // The order here is the order the status panel receives.
            unitProperties.Clear();
            // The first eight entries are the main unit codes, in alphabetical order of the
            // variables.
            unitProperties.Add(DiffPressUnitCode);
            unitProperties.Add(EnergyRateUnitCode);
            unitProperties.Add(FlowRateUnitCode);
            unitProperties.Add(ModuleTempUnitCode);
            unitProperties.Add(ProcessTempUnitCode);
            unitProperties.Add(StaticPressAbsoluteUnitCode);
            unitProperties.Add(StaticPressGageUnitCode);
            unitProperties.Add(TotalizerUnitCode);
            // status
            unitProperties.Add(FlowRateCustomUnitCode);
            unitProperties.Add(EnergyRateCustomUnitCode);
            unitProperties.Add(DiffPressLowCutoffUnitCode);
            unitProperties.Add(StaticPressAtmosphericUnitCode);
            unitProperties.Add(FixedTempUnitCode);
            // The last six are custom and auxiliary units; only these fourteen are listed, so
            // density and RTD units never appear.
            unitProperties.Add(TotalizerCustomUnitCode);
        }

        /// <summary>
        /// Exposed for callers to lock on; nothing in this class takes it. DeviceEntitySync below
        /// is the same.
        /// </summary>
        public object DeviceCommLock
        {
            // Returns one object for the life of the instance, so every caller locks the same
            // monitor.
            get { return deviceCommLock; }
        }

        /// <summary>
        /// True while ResetToDefault or NotifyAllProperties shows the parameters' values again. A view bound to a
        /// parameter writes back the choice it shows meanwhile (under Mono a unit list shows its first entry, g/s or
        /// g, for a value that it lacks, and shows it again when its list is rebuilt): that is no edit, and the
        /// parameter drops it.
        /// </summary>
        internal bool Showing { get; private set; }

        /// <summary>
        /// Resets every DeviceProperty the public property list yields, including unsubscribed ones
        /// such as status flags.
        /// </summary>
        public void ResetToDefault()
        {
            Showing = true;
            // The finally clears Showing even if a Reset throws, so later view writes are not
            // dropped as display echoes.
            try
            {
                // The empty index array reads non-indexed properties; this class declares no indexer.
                object[] indexes = new object[] { };
                // With no flags, GetProperties also yields Changed, PvUnit and SvUnit. Changed
                // runs its full scan and is dropped, while the mapped unit property is reset a
                // second time.
                foreach (PropertyInfo propInfo in this.GetType().GetProperties())
                {
                    // Reads values from Instance rather than this, so the reset always acts on the
                    // shared object.
                    IDeviceProperty value = propInfo.GetValue(Instance, indexes) as IDeviceProperty;
                    if (value != null)
                    {
                        // Reset acts on each DeviceProperty; this method adds no ordering except
                        // the final FlowRateOutput set.
                        value.Reset();
                    }
                }
                // Set after the loop so FlowRateOutput ends as MassFlow whatever Reset leaves; this
                // matches its field start value.
                FlowRateOutput.Set(FlowOutput.MassFlow);
            }
            finally
            {
                Showing = false;
            }
        }

        public Boolean Changed
        {
            get
            {
                // Starts false, so with no counted property changed the getter returns false.
                Boolean rez = false;
                // The empty array serves every GetValue call; none of these properties takes an
                // index.
                object[] indexes = new object[] { };

                // GetProperties() with no flags returns public static properties as well as
                // instance ones. The static Instance comes back as a non-IDeviceProperty and is
                // dropped by "as". PvUnit and SvUnit are typed IDeviceProperty and return a
                // property already in the list, so the mapped unit property is checked a second
                // time.
                foreach (PropertyInfo propInfo in this.GetType().GetProperties())
                {
                    // Skipping "Changed" keeps GetValue from calling this getter again from inside
                    // itself, which would recurse without end.
                    if (propInfo.Name.Equals("Changed"))
                    {
                        // Without this skip GetValue would call this getter again and recurse
                        // without end.
                        continue;
                    }
                    // The PropertyInfo list comes from this object's type, while values are read
                    // from Instance; for the shared object these are one and the same.
                    IDeviceProperty value = propInfo.GetValue(Instance, indexes) as IDeviceProperty;
                    if (value != null)
                    {
                        // Stops at the first property that is both Changed and counted by
                        // IsChangeable.
                        if (value.Changed && IsChangeable(value, propInfo.PropertyType))
                        {
                            // Stops at the first counted edit, so later properties are never read
                            // once one is found.
                            rez = true;
                            break;
                        }
                    }
                }
                return rez;
            }
            set
            {
                // Only false acts: it clears Changed on every property, including ones
                // IsChangeable would not count. Setting true is ignored.
                if (value == false)
                {
                    // Clears every DeviceProperty, including those that Changed would not count.
                    object[] indexes = new object[] { };

                    foreach (PropertyInfo propInfo in this.GetType().GetProperties())
                    {
                        if (propInfo.Name.Equals("Changed"))
                        {
                            continue;
                        }

                        IDeviceProperty dp = propInfo.GetValue(Instance, indexes) as IDeviceProperty;
                        if (dp != null)
                        {
                            // Setting Changed false on the mapped unit twice, once through PvUnit
                            // and once directly, has the same result as once.
                            dp.Changed = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If property should appear on changed panel check different conditions as current function states 
        /// for detailed info see email Here each property should be processed to check additional conditions
        /// e.g. LCD measure depends on LSL and etc
        /// Look on them with aStatus options
        /// </summary>
        /// <param name="dp">property for check</param>
        /// <param name="type">type of property to define boolean LCD</param>
        /// <returns>true if property can be changed only if device online and do not return standard property changes</returns>
        private Boolean IsChangeable(IDeviceProperty dp, Type type)
        {
            // For example, online with LcdPresent and PtSensorPresent but no EnergyFlowAllowed and
            // no pressure flags: LcdFlowRate counts, LcdEnergyRate drops at the energy test,
            // FixedTempValue drops at the PT test, and ModuleTempUSL drops at the module test.
            Boolean rez = IsSubcribeToDeviceChanged(dp, type);
            // The device-capability checks below apply only online; offline, every subscribed
            // property that is Changed counts. AuxStatusDataStatus is nullable, and a lifted &
            // with null gives null. So before any status is read, Lcd, Energy and DiffPress names
            // drop out (null != flag is true), while StaticPress and ModuleTemp names stay (null
            // == 0 is false). The PT test treats the sensor as present, so FixedTemp names drop
            // out.
            if(rez && IsOnline)
            { 
                // LCD
                if(dp.Name.Contains("Lcd")) // Check if Device support this LCD mesaure
                {
                    // One name can hit several tests. LcdDiffPress needs both LcdPresent and
                    // DpSensorPresent, and LcdEnergyRate needs LcdPresent and EnergyFlowAllowed.
                    // LcdAbsolutePress and LcdGagePress do not contain "StaticPress", so they only
                    // need LcdPresent.
                    if ((this.AuxStatusDataStatus.Value & StatusOptions.LcdPresent) != StatusOptions.LcdPresent)
                    {
                        // Tests run in sequence and only ever clear rez, so any failing test drops
                        // the property.
                        rez = false;
                    }
                }
                // Matches every name with "Energy", the LCD entry included, whichever variable is
                // mapped.
                if(dp.Name.Contains("Energy")) // Check if Device support Energy Rate measure
                {
                    if ((this.AuxStatusDataStatus.Value & StatusOptions.EnergyFlowAllowed) != StatusOptions.EnergyFlowAllowed)
                    {
                        rez = false;
                    }
                }
                // Matches LcdDiffPress as well as the DiffPress parameters, so the LCD entry needs
                // both flags.
                if (dp.Name.Contains("DiffPress")) // Check if Device have DiffPress
                {
                    if ((this.AuxStatusDataStatus.Value & StatusOptions.DpSensorPresent) != StatusOptions.DpSensorPresent)
                    {
                        rez = false;
                    }
                    
                }
                // Matches no LCD name, since LcdAbsolutePress and LcdGagePress lack the substring.
                if (dp.Name.Contains("StaticPress")) // Check if Device have Abs or Gage Pressure
                {
                    // Dropped only when neither GP nor AP is present. Either one keeps every
                    // StaticPress name, including the atmospheric, trim and calibration entries.
                    if ((this.AuxStatusDataStatus.Value & (StatusOptions.GpSensorPresent | StatusOptions.ApSensorPresent)) == 0)
                    {
                        rez = false;
                        // pass further
                    }

                }

                // The PT and module tests run only while rez is still true, so an earlier drop is
                // final.
                if (rez)
                {
                    // ProcessTemp and FixedTemp are exclusive. With a PT sensor the
                    // fixed-temperature properties drop out; without one every ProcessTemp name
                    // drops out, LcdProcessTemp included. RTDTempUnitCode matches neither name and
                    // is never affected.
                    if ((this.AuxStatusDataStatus.Value & StatusOptions.PtSensorPresent) != 0)
                    {
                        // With a PT sensor, only FixedTemp names drop; every ProcessTemp name
                        // stays.
                        if (dp.Name.Contains("FixedTemp"))
                        {
                            rez = false;
                        }
                    }
                    else
                    {
                        // Without a PT sensor, ProcessTempMode and LcdProcessTemp drop with the
                        // other ProcessTemp names.
                        if (dp.Name.Contains("ProcessTemp"))
                        {
                            rez = false;
                        }
                    }
                }
                // Module Temp
                if (rez)
                {
                    // Module temperature properties drop out only when no pressure sensor of any
                    // kind is reported.
                    if ((this.AuxStatusDataStatus.Value & (StatusOptions.GpSensorPresent | StatusOptions.ApSensorPresent | StatusOptions.DpSensorPresent)) == 0)
                    {
                        // LcdModuleTemp drops here too, since its name contains ModuleTemp.
                        if (dp.Name.Contains("ModuleTemp"))
                        {
                            rez = false;
                        }
                    }
                }

            }
            // Offline, the result equals the subscription test.
            return rez;
        }

        /// <summary>
        /// Starts false, matching notifications being on; nothing here changes it except the
        /// setter.
        /// </summary>
        private bool _avoidPropertyChanged = false;
        /// <summary>
        /// Setting true stops notifications on every DeviceProperty the loop reaches, status flags
        /// included, until false is set again.
        /// </summary>
        public bool AvoidPropertyChanged
        {
            get
            {
                return _avoidPropertyChanged;
            }
            set
            {
                // Stored first so the getter reports the new mode. Each property then gets the
                // inverse as AllowNotifications, so true turns notifications off.
                _avoidPropertyChanged = value;

                // The same empty index array as in the other reflection loops.
                object[] indexes = new object[] { };

                foreach (PropertyInfo propInfo in this.GetType().GetProperties())
                {
                    if (propInfo.Name.Equals("Changed"))
                    {
                        continue;
                    }
                    // Reads from Instance; PvUnit and SvUnit make the mapped unit receive the same
                    // AllowNotifications value twice.
                    IDeviceProperty dp = propInfo.GetValue(Instance, indexes) as IDeviceProperty;
                    if (dp != null)
                    {
                        // Stop notification handling
                        dp.AllowNotifications = !_avoidPropertyChanged;
                    }
                }

            }
        }

        /// <summary>
        /// Fill View
        /// </summary>
        public void NotifyAllProperties()
        {
            // Set before the loop, so any value a view writes back while being filled is dropped
            // rather than stored as an edit.
            Showing = true;
            try
            {
                object[] indexes = new object[] { };
                // Walks the same public property list as ResetToDefault, skipping only Changed.
                foreach (PropertyInfo propInfo in this.GetType().GetProperties())
                {
                    if (propInfo.Name.Equals("Changed"))
                    {
                        continue;
                    }
                    IDeviceProperty dp = propInfo.GetValue(Instance, indexes) as IDeviceProperty;
                    if (dp != null)
                    {
                        // Notify runs for every DeviceProperty, subscribed or not, so views bound
                        // to status flags or readings are also refreshed.
                        dp.Notify();
                        // DoEvents after each Notify lets the UI handle pending messages during the
                        // fill. Other event handlers, user input among them, can therefore run before
                        // the loop ends.
                        Application.DoEvents();
                    }
                }
            }
            finally
            {
                // Cleared in finally, so an exception from Notify or a handler run by DoEvents
                // still ends the showing phase.
                Showing = false;
            }
        }



    #endregion Methods

        #region Static Variables
        /// <summary>
        /// Names raised through PropertyChanged. IdDeviceTag is "DeviceTag", not the property name
        /// TagName, so listeners must compare against these constants.
        /// </summary>
        public static readonly String IdDPSensorRange = "DPSensorRange";
        /// <summary>
        /// Each constant is the name raised through PropertyChanged by the matching setter;
        /// DeviceAddress matches its property name.
        /// </summary>
        public static readonly String IdDeviceAddress = "DeviceAddress";
        /// <summary>
        /// IsOnline raises this name on both transitions, after any clearing of readings.
        /// </summary>
        public static readonly String IdDeviceStatus = "IsOnline";
        /// <summary>
        /// TagName raises DeviceTag, so a listener testing for "TagName" never matches.
        /// </summary>
        public static readonly String IdDeviceTag = "DeviceTag";
        #endregion Static Variables

        /// <summary>
        /// Gets Units properties for status panel
        /// </summary>
        public IList<IDeviceProperty> UnitProperties
        {
            // Returns the live list, filled by InitUnitPropertiesList during construction, so
            // callers share it.
            get
            {
                return unitProperties;
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body whatever their place in the file, so
        /// this list exists when ManualCtor fills it.
        /// </summary>
        private readonly List<IDeviceProperty> unitProperties = new List<IDeviceProperty>();


        /// <summary>
        /// Fields for use only in methods
        /// </summary>
        private readonly EAInt curDeviceAddress;
        /// <summary>
        /// The holders are readonly and set once in the constructor; the plain properties read and
        /// write through them.
        /// </summary>
        private readonly EAInt curDPSensorRange;
        /// <summary>
        /// Created before any table is built, so TagName never reads an unset holder.
        /// </summary>
        private readonly EAString curTagName;
        /// <summary>
        /// A plain field, false by default, so a new object starts offline.
        /// </summary>
        private Boolean curIsOnline;

        #region IONowDevice<DeviceEntity> Members

        /// <summary>
        /// Returns one object for the life of the instance, so all callers synchronising on entity
        /// data share the same monitor.
        /// </summary>
        public object DeviceEntitySync
        {
            get { return deviceEntitySync; }
        }

        /// <summary>
        /// Created by its initializer, so it exists before the constructor body runs.
        /// </summary>
        private readonly object deviceEntitySync = new object();

        /// <summary>
        /// The lock to be used on device communication. Currently it's used in display comm.
        /// </summary>
        private readonly object deviceCommLock = new object();

        #endregion

        #region Singleton
        /// <summary>
        /// Created on first read and not replaced afterwards. The constructor is protected, so this
        /// getter is how the object is reached, and the reflection loops and unit getters read from
        /// it.
        /// </summary>
        public static Device3051SMV Instance
        {
            // The constructor is protected, so code outside the class hierarchy reaches the object
            // only here.
            get
            {
                // instance is assigned only after the constructor returns, so while construction
                // runs it is still null. Any constructor path that read Instance would start
                // another construction.
                if (instance == null)
                {
                    // The object is built fully, tables and subscriptions included, before it is
                    // stored and returned.
                    instance = new Device3051SMV();
                }
                return instance;
            }
        }
        #endregion
    }
}
