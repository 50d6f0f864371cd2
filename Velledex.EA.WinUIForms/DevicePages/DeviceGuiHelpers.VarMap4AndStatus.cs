/*
 * Turns the device's fourth variable mapping (VarMap4) and its status flags into values a device
 * page can show. Each VarMap4 getter reads the mapped DeviceVariableCode from the shared
 * Device3051SMV singleton. It then looks up that variable's value, unit, status text, damping or
 * limits, and most return null when the mapping is unset or VarInfo has no entry for it. Static
 * helpers build display names and formats from a variable code. The analog output and status flags
 * are shown as red or gray LED bitmaps. The DevicePropertyChanged_* methods hook each flag so
 * OnPropertyChanged fires with the matching Id constant, letting a bound view re-read that bitmap.
 */
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Velledex.EA.WinUIForms.Properties;
using Velledex.EA.Entities;
using Velledex.EA.Communication;
using System.ComponentModel;



namespace Velledex.EA.WinUIForms.DevicePages
{
    public partial class DeviceGuiHelpers : INotifyPropertyChanged
    {

        /// <summary>
        /// Gets the live value of whichever variable is mapped to slot four, using the mapping's
        /// OldValue. It yields null in three cases: no mapping is set, VarInfo has no entry for the
        /// mapped code, or that entry's Value is null. The ContainsKey check guards the indexer
        /// below.
        /// </summary>
        public double? VarMap4Value
        {
            get
            {
                var varMapped = Device3051SMV.Instance.VarMap4.OldValue;
                if (varMapped == null || !Device3051SMV.Instance.VarInfo.ContainsKey((DeviceVariableCode)varMapped))
                    return null;

                return Device3051SMV.Instance.VarInfo[(DeviceVariableCode)varMapped].Value?.Value;
            }
        }

        //Device Display units for Process (based on variable mapping)
        public string VarMap4Unit
        {
            get
            {
                // This is the only VarMap4 getter that depends on connection state. Online, it
                // reads OldValue like the others; offline, it reads Value. It also skips the
                // VarInfo check, so a mapped code with no VarInfo entry still gets a unit.
                var varMapped = Device3051SMV.Instance.IsOnline ? Device3051SMV.Instance.VarMap4.OldValue : Device3051SMV.Instance.VarMap4.Value;
                // An unset mapping gives the NoUnitSet resource text. A mapped code not listed in
                // the switch gives an empty string instead, so the two cases can be told apart.
                if (varMapped == null)
                    return Resources.NoUnitSet;

                // Each case returns this class's unit property for that variable. Absolute static
                // pressure and gage static pressure are distinct codes with their own units.
                switch (varMapped)
                {
                    case DeviceVariableCode.StaticPress:
                        return StaticPressAbsoluteUnit;

                    case DeviceVariableCode.DiffPress:
                        return DiffPressUnit;

                    case DeviceVariableCode.EnergyRate:
                        return EnergyRateUnit;

                    case DeviceVariableCode.FlowRate:
                        return FlowRateUnit;

                    case DeviceVariableCode.StaticPressGage:
                        return StaticPressGageUnit;

                    case DeviceVariableCode.ProcessTemp:
                        return ProcessTempUnit;

                    case DeviceVariableCode.Totalized:
                        return TotalizerUnit;

                    case DeviceVariableCode.ModuleTemp:
                        return ModuleTempUnit;

                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Resolves the status text for the slot-four variable from OldValue, using the same unset
        /// and missing-entry guard as VarMap4Value.
        /// </summary>
        public string VarMap4Status
        {
            get
            {
                var varMapped = Device3051SMV.Instance.VarMap4.OldValue;
                // When the guard fails, the text comes from variableStatusMap for a null status,
                // not a plain null. A listed code with an entry returns its own status property. A
                // code that has an entry but is not in the switch returns null.
                if (varMapped == null || !Device3051SMV.Instance.VarInfo.ContainsKey((DeviceVariableCode)varMapped))
                    return AccessNullable<DeviceVariableStatus>(null, variableStatusMap);

                switch (varMapped)
                {
                    case DeviceVariableCode.StaticPress:
                        return StaticPressAbsoluteStatus;

                    case DeviceVariableCode.StaticPressGage:
                        return StaticPressGageStatus;

                    case DeviceVariableCode.DiffPress:
                        return DiffPressStatus;

                    case DeviceVariableCode.EnergyRate:
                        return EnergyRateStatus;

                    case DeviceVariableCode.FlowRate:
                        return FlowRateStatus;

                    case DeviceVariableCode.ProcessTemp:
                        return ProcessTempStatus;

                    case DeviceVariableCode.ModuleTemp:
                        return ModuleTempStatus;

                    case DeviceVariableCode.Totalized:
                        return TotalizerStatus;

                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Picks the damping setting that applies to the slot-four variable, again keyed on
        /// OldValue and null when unset or absent from VarInfo.
        /// </summary>
        public double? VarMap4Damping
        {
            get
            {
                var varMapped = Device3051SMV.Instance.VarMap4.OldValue;
                if (varMapped == null || !Device3051SMV.Instance.VarInfo.ContainsKey((DeviceVariableCode)varMapped))
                    return null;

                // Several variables share a damping register: both static pressure codes read
                // StaticPressDamping, and both process and module temperature read
                // ProcessTempDamping. The result is null for Totalized and any other code not
                // covered here or in the switch below.
                if (varMapped == DeviceVariableCode.StaticPress || varMapped == DeviceVariableCode.StaticPressGage)
                    return Device3051SMV.Instance.StaticPressDamping.Value;
                else if (varMapped == DeviceVariableCode.ProcessTemp || varMapped == DeviceVariableCode.ModuleTemp)
                    return Device3051SMV.Instance.ProcessTempDamping.Value;

                switch (varMapped)
                {
                    case DeviceVariableCode.DiffPress:
                        return Device3051SMV.Instance.DiffPressDamping.Value;
                    case DeviceVariableCode.EnergyRate:
                        return Device3051SMV.Instance.EnergyRateDamping.Value;
                    case DeviceVariableCode.FlowRate:
                        return Device3051SMV.Instance.FlowRateDamping.Value;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Upper sensor limit of the slot-four variable, taken from its VarInfo entry. It is null
        /// when the mapping is unset, has no entry, or the entry's USL is null.
        /// </summary>
        public double? VarMap4USL
        {
            get
            {
                var varMapped = Device3051SMV.Instance.VarMap4.OldValue;
                if (varMapped == null || !Device3051SMV.Instance.VarInfo.ContainsKey((DeviceVariableCode)varMapped))
                    return null;

                return Device3051SMV.Instance.VarInfo[(DeviceVariableCode)varMapped].USL?.Value;
            }
        }

        /// <summary>
        /// Lower sensor limit, resolved the same way as VarMap4USL but from the entry's LSL.
        /// </summary>
        public double? VarMap4LSL
        {
            get
            {
                var varMapped = Device3051SMV.Instance.VarMap4.OldValue;
                if (varMapped == null || !Device3051SMV.Instance.VarInfo.ContainsKey((DeviceVariableCode)varMapped))
                    return null;

                return Device3051SMV.Instance.VarInfo[(DeviceVariableCode)varMapped].LSL?.Value;
            }
        }

        /// <summary>
        /// Builds a display name for a variable code. Four codes have fixed names. Every other code
        /// takes the text from DeviceVariableCodeName.Of and gets one space inserted before its
        /// first split point.
        /// </summary>
        public static string GetVariableName(DeviceVariableCode variable)
        {
            switch (variable)
            {
                case DeviceVariableCode.FlowRate: return "Flow Rate";
                case DeviceVariableCode.ModuleTemp: return "Module Temperature";
                case DeviceVariableCode.EnergyRate: return "Energy Rate";
                case DeviceVariableCode.Totalized: return "Totalized Reading";
            }

            //Add a space before the second word
            var strVariable = new StringBuilder(DeviceVariableCodeName.Of(variable));
            // The scan starts at index 1 so a leading capital is never split off. It stops after
            // the first insert, so only one space is added. Example: for an input such as
            // DiffPress, i=4 hits 'P', giving "Diff Press". An input of three words would still
            // keep its last two joined. Empty or one-character text skips the loop and is returned
            // unchanged.
            for (int i = 1; i < strVariable.Length; i++)
            {
                // The test compares character codes, so upper-case letters split the name. Digits,
                // spaces and other characters that sort below 'Z' do too.
                if (strVariable[i] <= 'Z')
                {
                    strVariable.Insert(i, ' ');
                    break;
                }
            }

            return strVariable.ToString();
        }

        /// <summary>
        /// Flow Rate and Totalized get their own status labels. Every other code appends " Status"
        /// to GetVariableName's result. For example, ModuleTemp gives "Module Temperature Status".
        /// </summary>
        public static string GetVariableStatusName(DeviceVariableCode variable)
        {
            switch (variable)
            {
                case DeviceVariableCode.FlowRate: return "Flow Status";
                case DeviceVariableCode.Totalized: return "Totalizer Status";
            }

            return GetVariableName(variable) + " Status";
        }

        /// <summary>
        /// Passes the code, which may be null, straight to FormatHelper so pages can reach the
        /// numeric format through this class.
        /// </summary>
        public static string GetDeviceVariableFormat(DeviceVariableCode? variable)
        {
            return FormatHelper.GetDeviceVariableFormat(variable);
        }

        #region DeviceInfo

        private void Init_AnalogOutput() { }

        /// <summary>
        /// Each handler ignores which property changed on the flag and re-raises the notification
        /// for this class's bitmap property of the same name. Each call adds another pair of
        /// handlers, so calling it twice raises each notification twice.
        /// </summary>
        private void DevicePropertyChanged_AnalogOutput()
        {
            Device3051SMV.Instance.AnalogOutputFixed.PropertyChanged += (a, e) => { OnPropertyChanged(IdAnalogOutputFixed); };
            Device3051SMV.Instance.AnalogOutputSaturated.PropertyChanged += (a, e) => { OnPropertyChanged(IdAnalogOutputSaturated); };
        }

        /// <summary>
        /// Shows the red LED when the flag is set and the gray LED when it is clear.
        /// AnalogOutputSaturated below follows the same rule.
        /// </summary>
        public Bitmap AnalogOutputFixed { get { return (Device3051SMV.Instance.AnalogOutputFixed.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap AnalogOutputSaturated { get { return (Device3051SMV.Instance.AnalogOutputSaturated.Value) ? Resources.ledred : Resources.ledgray; } }

        private void Init_Status() { }

        /// <summary>
        /// Subscribes one handler per status flag, each forwarding to the Id constant of the
        /// matching status bitmap property below. As with the analog output hooks, repeated calls
        /// stack duplicate handlers.
        /// </summary>
        private void DevicePropertyChanged_Status()
        {
            Device3051SMV.Instance.StatusNonVolativeMemoryError.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusNonVolativeMemoryError); };
            Device3051SMV.Instance.StatusNonVolativeMemoryWarning.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusNonVolativeMemoryWarning); };
            Device3051SMV.Instance.StatusFeatureBoardError.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusFeatureBoardError); };
            Device3051SMV.Instance.StatusFeatureBoardCommError.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusFeatureBoardCommError); };
            Device3051SMV.Instance.StatusMaintenanceRequired.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusMaintenanceRequired); };
            Device3051SMV.Instance.StatusModuleCommFailure.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusModuleCommFailure); };
            Device3051SMV.Instance.StatusProcessTempSensorFailure.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusProcessTempSensorFailure); };
            Device3051SMV.Instance.StatusSensorMissing.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusSensorMissing); };
            Device3051SMV.Instance.StatusLcdUpdateError.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusLcdUpdateError); };
            Device3051SMV.Instance.StatusFlowConfigDownloadError.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusFlowConfigDownloadError); };
            Device3051SMV.Instance.StatusEnergyRateNotValid.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusEnergyRateNotValid); };
            Device3051SMV.Instance.StatusPrimaryOutOfLimit.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusPrimaryOutOfLimit); };
            Device3051SMV.Instance.StatusNonPrimaryOutOfLimit.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusNonPrimaryOutOfLimit); };
            Device3051SMV.Instance.StatusConfigChanged.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusConfigChanged); };
            Device3051SMV.Instance.StatusColdStart.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusColdStart); };
            Device3051SMV.Instance.StatusDeviceVariableAlert.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusDeviceVariableAlert); };
            Device3051SMV.Instance.StatusModuleTempOutOfLimit.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusModuleTempOutOfLimit); };
            Device3051SMV.Instance.StatusDiffPressOutOfLimit.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusDiffPressOutOfLimit); };
            Device3051SMV.Instance.StatusStaticPressOutOfLimit.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusStaticPressOutOfLimit); };
            Device3051SMV.Instance.StatusProcessTempOutOfLimit.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusProcessTempOutOfLimit); };
            Device3051SMV.Instance.StatusFlowRateOutOfLimit.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusFlowRateOutOfLimit); };
            Device3051SMV.Instance.StatusReverseFlowDetected.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusReverseFlowDetected); };
            Device3051SMV.Instance.StatusEnergyRateOutOfLimit.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusEnergyRateOutOfLimit); };
            Device3051SMV.Instance.StatusUpdatingFlowConfig.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusUpdatingFlowConfig); };
            Device3051SMV.Instance.StatusSensorModuleIncompatibility.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusSensorModuleIncompatibility); };
            Device3051SMV.Instance.StatusStaticPressureSensorMissing.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusStaticPressureSensorMissing); };
            Device3051SMV.Instance.StatusSensorModuleFailure.PropertyChanged += (a, e) => { OnPropertyChanged(IdStatusSensorModuleFailure); };
        }


        /// <summary>
        /// Every status bitmap from here down reads its flag's current Value on each get, giving
        /// red when set and gray when clear. A view only refreshes after the notification hooked in
        /// DevicePropertyChanged_Status.
        /// </summary>
        public Bitmap StatusProcessTempOutOfLimit { get { return (Device3051SMV.Instance.StatusProcessTempOutOfLimit.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusModuleCommFailure { get { return (Device3051SMV.Instance.StatusModuleCommFailure.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusNonVolativeMemoryError { get { return (Device3051SMV.Instance.StatusNonVolativeMemoryError.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusNonVolativeMemoryWarning { get { return (Device3051SMV.Instance.StatusNonVolativeMemoryWarning.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusFeatureBoardError { get { return (Device3051SMV.Instance.StatusFeatureBoardError.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusFeatureBoardCommError { get { return (Device3051SMV.Instance.StatusFeatureBoardCommError.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusMaintenanceRequired { get { return (Device3051SMV.Instance.StatusMaintenanceRequired.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusProcessTempSensorFailure { get { return (Device3051SMV.Instance.StatusProcessTempSensorFailure.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusSensorMissing { get { return (Device3051SMV.Instance.StatusSensorMissing.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusStaticPressureSensorMissing { get { return (Device3051SMV.Instance.StatusStaticPressureSensorMissing.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusLcdUpdateError { get { return (Device3051SMV.Instance.StatusLcdUpdateError.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusFlowConfigDownloadError { get { return (Device3051SMV.Instance.StatusFlowConfigDownloadError.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusEnergyRateNotValid { get { return (Device3051SMV.Instance.StatusEnergyRateNotValid.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusPrimaryOutOfLimit { get { return (Device3051SMV.Instance.StatusPrimaryOutOfLimit.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusNonPrimaryOutOfLimit { get { return (Device3051SMV.Instance.StatusNonPrimaryOutOfLimit.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusConfigChanged { get { return (Device3051SMV.Instance.StatusConfigChanged.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusColdStart { get { return (Device3051SMV.Instance.StatusColdStart.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusDeviceVariableAlert { get { return (Device3051SMV.Instance.StatusDeviceVariableAlert.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusModuleTempOutOfLimit { get { return (Device3051SMV.Instance.StatusModuleTempOutOfLimit.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusDiffPressOutOfLimit { get { return (Device3051SMV.Instance.StatusDiffPressOutOfLimit.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusStaticPressOutOfLimit { get { return (Device3051SMV.Instance.StatusStaticPressOutOfLimit.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusFlowRateOutOfLimit { get { return (Device3051SMV.Instance.StatusFlowRateOutOfLimit.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusReverseFlowDetected { get { return (Device3051SMV.Instance.StatusReverseFlowDetected.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusEnergyRateOutOfLimit { get { return (Device3051SMV.Instance.StatusEnergyRateOutOfLimit.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusUpdatingFlowConfig { get { return (Device3051SMV.Instance.StatusUpdatingFlowConfig.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusSensorModuleFailure { get { return (Device3051SMV.Instance.StatusSensorModuleFailure.Value) ? Resources.ledred : Resources.ledgray; } }
        public Bitmap StatusSensorModuleIncompatibility { get { return (Device3051SMV.Instance.StatusSensorModuleIncompatibility.Value) ? Resources.ledred : Resources.ledgray; } }

        #endregion


        /// <summary>
        /// Maps the auxiliary density unit code's OldValue to display text through densityUnitMap.
        /// AccessNullable receives the nullable code as is, so an unset code is resolved by that
        /// helper.
        /// </summary>
        public string AuxDensityUnits
        {
            get { return AccessNullable(Device3051SMV.Instance.AuxDensityUnitCode.OldValue, densityUnitMap); }
        }

    }
}
