/*
 * Defines the string keys this class uses for device values and flags, grouped by identification,
 * communication, alarm, materials, measured quantities, totalizer, variable mapping, analog output
 * and status, plus two integer offsets. Each key is a public static readonly string, so it cannot
 * be reassigned after type initialization. The two int fields are plain public statics that any
 * caller can overwrite. Most keys hold the field name minus its Id prefix, but not all, so code
 * needing a key should read the field rather than build the text. The using directive brings
 * INotifyPropertyChanged into scope for the class declaration.
 */
using System.ComponentModel;

namespace Velledex.EA.WinUIForms.DevicePages
{
    public partial class DeviceGuiHelpers : INotifyPropertyChanged
    {
        /// <summary>
        /// Key text must stay exactly as written, spelling included, because the string itself is
        /// the identifier every user of the field receives.
        /// </summary>
        public static readonly string IdIdentificationManafucturer = "IdentificationManafucturer";
        public static readonly string IdIdentificationModel = "IdentificationModel";
        public static readonly string IdIdentificationWriteProtect = "IdentificationWriteProtect";

        /// <summary>
        /// Communication group has a single key.
        /// </summary>
        public static readonly string IdCommBurstEnable = "CommBurstEnable";

        /// <summary>
        /// Unlike most keys, the value is not the field name without Id: it holds
        /// "AlarmDirectionMode", with an extra Mode suffix.
        /// </summary>
        public static readonly string IdAlarmDirection = "AlarmDirectionMode";

        /// <summary>
        /// Materials group: eight keys with the Matl prefix, covering sensor type and
        /// configuration, isolator material, fill fluid and four separate sensor keys.
        /// </summary>
        public static readonly string IdMatlSensorType = "MatlSensorType";
        public static readonly string IdMatlSensorConfig = "MatlSensorConfig";
        public static readonly string IdMatlIsolatorMaterial = "MatlIsolatorMaterial";
        public static readonly string IdMatlFillFluid = "MatlFillFluid";
        public static readonly string IdMatlSensorDP = "MatlSensorDP";
        public static readonly string IdMatlSensorAP = "MatlSensorAP";
        public static readonly string IdMatlSensorGP = "MatlSensorGP";
        public static readonly string IdMatlSensorPT = "MatlSensorPT";        

        /// <summary>
        /// Flow rate keys pair a unit with two separate flags, mass and volumetric, each its own
        /// key, and a status key.
        /// </summary>
        public static readonly string IdFlowRateUnit = "FlowRateUnit";
        public static readonly string IdFlowRateIsMass = "FlowRateIsMass";
        public static readonly string IdFlowRateIsVolumetric = "FlowRateIsVolumetric";
        public static readonly string IdFlowRateStatus = "FlowRateStatus";

        /// <summary>
        /// Energy rate has only unit and status keys, with no mode or mass/volumetric split.
        /// </summary>
        public static readonly string IdEnergyRateUnit = "EnergyRateUnit";
        public static readonly string IdEnergyRateStatus = "EnergyRateStatus";

        /// <summary>
        /// Differential pressure keeps a separate unit key for the low cutoff, distinct from the
        /// main unit key.
        /// </summary>
        public static readonly string IdDiffPressUnit = "DiffPressUnit";
        public static readonly string IdDiffPressLowCutoffUnit = "DiffPressLowCutoffUnit";
        public static readonly string IdDiffPressStatus = "DiffPressStatus";

        /// <summary>
        /// Static pressure has four unit keys (absolute, gage, plain and atmospheric) but only two
        /// status keys, absolute and gage.
        /// </summary>
        public static readonly string IdStaticPressAbsoluteUnit = "StaticPressAbsoluteUnit";
        public static readonly string IdStaticPressGageUnit = "StaticPressGageUnit";
        public static readonly string IdStaticPressUnit = "StaticPressUnit";
        public static readonly string IdStaticPressAtmosphericUnit = "StaticPressAtmosphericUnit";
        public static readonly string IdStaticPressAbsoluteStatus = "StaticPressAbsoluteStatus";
        public static readonly string IdStaticPressGageStatus = "StaticPressGageStatus";

        /// <summary>
        /// Process temperature is the only temperature group with a mode key.
        /// </summary>
        public static readonly string IdProcessTempUnit = "ProcessTempUnit";
        public static readonly string IdProcessTempStatus = "ProcessTempStatus";
        public static readonly string IdProcessTempMode = "ProcessTempMode";

        /// <summary>
        /// Fixed temperature has a unit key only, while module temperature also has a status key.
        /// </summary>
        public static readonly string IdFixedTempUnit = "FixedTempUnit";
        public static readonly string IdModuleTempUnit = "ModuleTempUnit";
        public static readonly string IdModuleTempStatus = "ModuleTempStatus";

        /// <summary>
        /// Totalizer group adds selection and mode keys alongside unit and status.
        /// </summary>
        public static readonly string IdTotalizerUnit = "TotalizerUnit";
        public static readonly string IdTotalizerSelection = "TotalizerSelection";
        public static readonly string IdTotalizerStatus = "TotalizerStatus";
        public static readonly string IdTotalizerMode = "TotalizerMode";


        /// <summary>
        /// The primary mapping has seven keys, including MinimumSpan; the VarMap2 to VarMap4 groups
        /// have six each and no MinimumSpan key.
        /// </summary>
        public static readonly string IdVarMapPrimaryUnit = "VarMapPrimaryUnit";
        public static readonly string IdVarMapPrimaryUSL = "VarMapPrimaryUSL";
        public static readonly string IdVarMapPrimaryLSL = "VarMapPrimaryLSL";
        public static readonly string IdVarMapPrimaryMinimumSpan = "VarMapPrimaryMinimumSpan";
        public static readonly string IdVarMapPrimaryValue = "VarMapPrimaryValue";
        public static readonly string IdVarMapPrimaryDamping = "VarMapPrimaryDamping";
        public static readonly string IdVarMapPrimaryStatus = "VarMapPrimaryStatus";

        /// <summary>
        /// Declaration order within these groups varies but has no effect, since no initializer
        /// here reads another field.
        /// </summary>
        public static readonly string IdVarMap2Unit = "VarMap2Unit";
        public static readonly string IdVarMap2Value = "VarMap2Value";
        public static readonly string IdVarMap2Status = "VarMap2Status";
        public static readonly string IdVarMap2Damping = "VarMap2Damping";
        public static readonly string IdVarMap2USL = "VarMap2USL";
        public static readonly string IdVarMap2LSL = "VarMap2LSL";

        public static readonly string IdVarMap3Value = "VarMap3Value";
        public static readonly string IdVarMap3Unit = "VarMap3Unit";
        public static readonly string IdVarMap3Status = "VarMap3Status";
        public static readonly string IdVarMap3Damping = "VarMap3Damping";
        public static readonly string IdVarMap3USL = "VarMap3USL";
        public static readonly string IdVarMap3LSL = "VarMap3LSL";

        public static readonly string IdVarMap4Value = "VarMap4Value";
        public static readonly string IdVarMap4Unit = "VarMap4Unit";
        public static readonly string IdVarMap4Status = "VarMap4Status";
        public static readonly string IdVarMap4Damping = "VarMap4Damping";
        public static readonly string IdVarMap4USL = "VarMap4USL";
        public static readonly string IdVarMap4LSL = "VarMap4LSL";


        /// <summary>
        /// Not readonly: any assignment anywhere changes the value every later reader sees, for all
        /// instances, because the field is static.
        /// </summary>
        public static int EditBoxDelta = 40;
        /// <summary>
        /// Negative value; being a mutable static like EditBoxDelta, it is shared by all code
        /// reading it.
        /// </summary>
        public static int TwoLineLabelDelta = -4;

        /// <summary>
        /// Analog output group has two keys, fixed and saturated.
        /// </summary>
        public static readonly string IdAnalogOutputFixed = "AnalogOutputFixed";
        public static readonly string IdAnalogOutputSaturated = "AnalogOutputSaturated";

        /// <summary>
        /// Status group: 27 keys, from here to the end of the class, each holding its field name
        /// without the Id prefix.
        /// </summary>
        public static readonly string IdStatusModuleCommFailure = "StatusModuleCommFailure";
        public static readonly string IdStatusNonVolativeMemoryError = "StatusNonVolativeMemoryError";
        public static readonly string IdStatusNonVolativeMemoryWarning = "StatusNonVolativeMemoryWarning";
        public static readonly string IdStatusFeatureBoardError = "StatusFeatureBoardError";
        public static readonly string IdStatusFeatureBoardCommError = "StatusFeatureBoardCommError";
        public static readonly string IdStatusMaintenanceRequired = "StatusMaintenanceRequired";
        public static readonly string IdStatusProcessTempSensorFailure = "StatusProcessTempSensorFailure";
        public static readonly string IdStatusSensorMissing = "StatusSensorMissing";        
        public static readonly string IdStatusStaticPressureSensorMissing = "StatusStaticPressureSensorMissing";
        public static readonly string IdStatusLcdUpdateError = "StatusLcdUpdateError";
        public static readonly string IdStatusFlowConfigDownloadError = "StatusFlowConfigDownloadError";
        public static readonly string IdStatusEnergyRateNotValid = "StatusEnergyRateNotValid";
        public static readonly string IdStatusPrimaryOutOfLimit = "StatusPrimaryOutOfLimit";
        public static readonly string IdStatusNonPrimaryOutOfLimit = "StatusNonPrimaryOutOfLimit";
        public static readonly string IdStatusConfigChanged = "StatusConfigChanged";
        public static readonly string IdStatusColdStart = "StatusColdStart";
        public static readonly string IdStatusDeviceVariableAlert = "StatusDeviceVariableAlert";
        public static readonly string IdStatusModuleTempOutOfLimit = "StatusModuleTempOutOfLimit";
        public static readonly string IdStatusDiffPressOutOfLimit = "StatusDiffPressOutOfLimit";
        public static readonly string IdStatusStaticPressOutOfLimit = "StatusStaticPressOutOfLimit";
        public static readonly string IdStatusProcessTempOutOfLimit = "StatusProcessTempOutOfLimit";
        public static readonly string IdStatusFlowRateOutOfLimit = "StatusFlowRateOutOfLimit";
        public static readonly string IdStatusReverseFlowDetected = "StatusReverseFlowDetected";
        public static readonly string IdStatusEnergyRateOutOfLimit = "StatusEnergyRateOutOfLimit";
        public static readonly string IdStatusUpdatingFlowConfig = "StatusUpdatingFlowConfig";
        public static readonly string IdStatusSensorModuleFailure = "StatusSensorModuleFailure";
        public static readonly string IdStatusSensorModuleIncompatibility = "StatusSensorModuleIncompatibility";
    }
}
