/*
 * Exposes the mapped variable slots of the Device3051SMV singleton (primary, 2, 3 and 4) as
 * bindable properties of this partial GUI helper. Init_VarMap fills each slot's option list from
 * the DeviceVariableCode enum. DevicePropertyChanged_VarMap hooks the device's slot, unit and
 * variable-info change events and re-raises PropertyChanged under the ids of the dependent
 * properties, so bound controls read the getters again. Each getter takes the slot's selected code
 * (mostly its OldValue), then either looks up that code's entry in VarInfo or picks a unit,
 * damping or status property by code, returning null or a placeholder when nothing matches.
 */
using System.ComponentModel;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.DevicePages {
    public partial class DeviceGuiHelpers : System.ComponentModel.INotifyPropertyChanged {
		/// <summary>
		/// Fills the four option lists through EnumToListOfPairs, passing DeviceVariableMap and a
		/// set of codes after each list. Only the primary list's call also passes
		/// TransmitterTemperature, so the primary combo's options can differ from those of slots 2
		/// to 4. It must run before the VarMap*Options properties are bound, or the bound lists
		/// start out empty.
		/// </summary>
		private void Init_VarMap() {
			EnumToListOfPairs(typeof(DeviceVariableCode), DeviceVariableMap, varMapPrimaryOptions,
				DeviceVariableCode.None, DeviceVariableCode.NotUsed,
				DeviceVariableCode.Reserved, DeviceVariableCode.TransmitterTemperature);
			EnumToListOfPairs(typeof(DeviceVariableCode), DeviceVariableMap, varMap2Options,
				DeviceVariableCode.None, DeviceVariableCode.NotUsed,
				DeviceVariableCode.Reserved);
			EnumToListOfPairs(typeof(DeviceVariableCode), DeviceVariableMap, varMap3Options,
				DeviceVariableCode.None, DeviceVariableCode.NotUsed,
				DeviceVariableCode.Reserved);
			EnumToListOfPairs(typeof(DeviceVariableCode), DeviceVariableMap, varMap4Options,
				DeviceVariableCode.None, DeviceVariableCode.NotUsed,
				DeviceVariableCode.Reserved);
		}

        /// <summary>
        /// Subscribes anonymous lambdas that are never removed here, so calling this twice doubles
        /// every notification. The loops hook only the unit properties and VarInfo entries that
        /// exist at call time, so this must run after Device3051SMV.Instance has them populated;
        /// items added later raise nothing here.
        /// </summary>
        private void DevicePropertyChanged_VarMap() {
            // Any change on the primary slot re-raises all seven dependent ids, whatever property
            // name e carries, because a new selected code changes which unit, limits, span,
            // damping, status and value apply.
            Device3051SMV.Instance.VarMapPrimary.PropertyChanged += (a, e) => {
                OnPropertyChanged(IdVarMapPrimaryUnit);
                OnPropertyChanged(IdVarMapPrimaryLSL);
                OnPropertyChanged(IdVarMapPrimaryUSL);
                OnPropertyChanged(IdVarMapPrimaryMinimumSpan);
                OnPropertyChanged(IdVarMapPrimaryDamping);
                OnPropertyChanged(IdVarMapPrimaryStatus);
                OnPropertyChanged(IdVarMapPrimaryValue);
            };
            // Slot 2 raises the same set as the primary slot minus MinimumSpan, since no
            // VarMap2MinimumSpan property is exposed.
            Device3051SMV.Instance.VarMap2.PropertyChanged += (a, e) => {
                OnPropertyChanged(IdVarMap2Unit);
                OnPropertyChanged(IdVarMap2Damping);
                OnPropertyChanged(IdVarMap2LSL);
                OnPropertyChanged(IdVarMap2USL);
                OnPropertyChanged(IdVarMap2Status);
                OnPropertyChanged(IdVarMap2Value);
            };
            Device3051SMV.Instance.VarMap3.PropertyChanged += (a, e) => {
                OnPropertyChanged(IdVarMap3Unit);
                OnPropertyChanged(IdVarMap3Damping);
                OnPropertyChanged(IdVarMap3LSL);
                OnPropertyChanged(IdVarMap3USL);
                OnPropertyChanged(IdVarMap3Status);
                OnPropertyChanged(IdVarMap3Value);
            };
            Device3051SMV.Instance.VarMap4.PropertyChanged += (a, e) => {
                OnPropertyChanged(IdVarMap4Unit);
                OnPropertyChanged(IdVarMap4Damping);
                OnPropertyChanged(IdVarMap4LSL);
                OnPropertyChanged(IdVarMap4USL);
                OnPropertyChanged(IdVarMap4Status);
                OnPropertyChanged(IdVarMap4Value);
            };
            // A slot's unit string is taken from whichever unit property matches its code, so any
            // unit change re-raises all four unit ids rather than working out which slot is
            // affected. The cast throws InvalidCastException for an item that does not implement
            // INotifyPropertyChanged.
            foreach (var u in Device3051SMV.Instance.UnitProperties) {
                ((INotifyPropertyChanged)u).PropertyChanged += (a, e) => {
                    OnPropertyChanged(IdVarMapPrimaryUnit);
                    OnPropertyChanged(IdVarMap2Unit);
                    OnPropertyChanged(IdVarMap3Unit);
                    OnPropertyChanged(IdVarMap4Unit);
                };
            }
            // Each VarInfo entry may lack any of its limit objects; null ones are skipped and get
            // no handler. Each existing limit raises only the matching primary id.
            foreach (var i in Device3051SMV.Instance.VarInfo.Values) {
                if (i.USL != null)
                    i.USL.PropertyChanged += (a, e) => {
                        OnPropertyChanged(IdVarMapPrimaryUSL);
                    };
                if (i.LSL != null)
                    i.LSL.PropertyChanged += (a, e) => {
                        OnPropertyChanged(IdVarMapPrimaryLSL);
                    };
                if (i.MinimumSpan != null)
                    i.MinimumSpan.PropertyChanged += (a, e) => {
                        OnPropertyChanged(IdVarMapPrimaryMinimumSpan);
                    };
            }
        }


        /// <summary>
        /// Return the BindingList instances filled by Init_VarMap, so a bound control keeps the
        /// same list object and sees its list-change events.
        /// </summary>
        public BindingList<Pair<string, DeviceVariableCode?>> VarMapPrimaryOptions { get { return varMapPrimaryOptions; } }
        public BindingList<Pair<string, DeviceVariableCode?>> VarMap2Options { get { return varMap2Options; } }
        public BindingList<Pair<string, DeviceVariableCode?>> VarMap3Options { get { return varMap3Options; } }
        public BindingList<Pair<string, DeviceVariableCode?>> VarMap4Options { get { return varMap4Options; } }

        /// <summary>
        /// While the device is online the unit follows the slot's OldValue, offline its Value.
        /// Example: FlowRate gives FlowRateUnit, no selected code gives the NoUnitSet resource
        /// string, and a code with no case gives "".
        /// </summary>
        public string VarMapPrimaryUnit { get {
            var varMapPrimary = Device3051SMV.Instance.IsOnline ? Device3051SMV.Instance.VarMapPrimary.OldValue : Device3051SMV.Instance.VarMapPrimary.Value;
            switch (varMapPrimary) {
                case DeviceVariableCode.AbsPressure: return StaticPressAbsoluteUnit;
                case DeviceVariableCode.DifferentialPressure: return DiffPressUnit;
                case DeviceVariableCode.EnergyRate: return EnergyRateUnit;
                case DeviceVariableCode.FlowRate: return FlowRateUnit;
                case DeviceVariableCode.PressureMeasured: return StaticPressGageUnit;
                case DeviceVariableCode.TemperatureMeasured: return ProcessTempUnit;
                case DeviceVariableCode.Totalizer: return TotalizerUnit;
                case DeviceVariableCode.TransmitterTemperature: return ModuleTempUnit;
                default: return (varMapPrimary == null) ? Properties.Resources.NoUnitSet : "";
            }
        } }
        /// <summary>
        /// Unlike the unit getter, this reads OldValue whatever IsOnline is. The ContainsKey check
        /// comes first because the indexer below would throw KeyNotFoundException for a code with
        /// no VarInfo entry.
        /// </summary>
        public double? VarMapPrimaryUSL { get {
            var varMapPrimary = Device3051SMV.Instance.VarMapPrimary.OldValue;
            if ((varMapPrimary == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMapPrimary.Value))
                return null;
            // An entry can have no USL object; that case and a missing entry both come back as
            // null, so a caller cannot tell them apart. Example: OldValue DifferentialPressure
            // with an entry whose USL is set returns that USL's Value.
            var r = Device3051SMV.Instance.VarInfo[varMapPrimary.Value].USL;
            if (r == null) return null;
            return r.Value;
        } }
        public double? VarMapPrimaryLSL { get {
            var varMapPrimary = Device3051SMV.Instance.VarMapPrimary.OldValue;
            if ((varMapPrimary == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMapPrimary.Value))
                return null;
            var r = Device3051SMV.Instance.VarInfo[varMapPrimary.Value].LSL;
            if (r == null) return null;
            return r.Value;
        } }
        /// <summary>
        /// Only the primary slot exposes a minimum span; it is resolved like the limits above.
        /// </summary>
        public double? VarMapPrimaryMinimumSpan { get {
            var varMapPrimary = Device3051SMV.Instance.VarMapPrimary.OldValue;
            if ((varMapPrimary == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMapPrimary.Value))
                return null;
            var r = Device3051SMV.Instance.VarInfo[varMapPrimary.Value].MinimumSpan;
            if (r == null) return null;
            return r.Value;
        } }
        /// <summary>
        /// Returns the live value stored on the VarInfo entry for the selected code, or null if the
        /// entry or its value object is missing.
        /// </summary>
        public double? VarMapPrimaryValue { get {
            var varMapPrimary = Device3051SMV.Instance.VarMapPrimary.OldValue;
            if ((varMapPrimary == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMapPrimary.Value))
                return null;
            var r = Device3051SMV.Instance.VarInfo[varMapPrimary.Value].Value;
            if (r == null) return null;
            return r.Value;
        } }
        /// <summary>
        /// The VarInfo check runs before the switch, so a code with a damping property still gives
        /// null when VarInfo has no entry for it. Pressure codes share StaticPressDamping and both
        /// temperature codes share ProcessTempDamping; Totalizer and any other code fall to the
        /// default null.
        /// </summary>
        public double? VarMapPrimaryDamping { get {
            var varMapPrimary = Device3051SMV.Instance.VarMapPrimary.OldValue;
            if ((varMapPrimary == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMapPrimary.Value))
                return null;
            switch (varMapPrimary) {
                case DeviceVariableCode.AbsPressure:
                case DeviceVariableCode.PressureMeasured:
                    return Device3051SMV.Instance.StaticPressDamping.Value;
                case DeviceVariableCode.TemperatureMeasured:
                case DeviceVariableCode.TransmitterTemperature:
                    return Device3051SMV.Instance.ProcessTempDamping.Value;
                case DeviceVariableCode.DifferentialPressure:
                    return Device3051SMV.Instance.DiffPressDamping.Value;
                case DeviceVariableCode.EnergyRate:
                    return Device3051SMV.Instance.EnergyRateDamping.Value;
                case DeviceVariableCode.FlowRate:
                    return Device3051SMV.Instance.FlowRateDamping.Value;
                default:
                    return null;
            }
        } }
        /// <summary>
        /// With no selected code or no VarInfo entry, this returns the text that AccessNullable
        /// gives for a null status through variableStatusMap. A code that has an entry but no case
        /// below returns null instead, so the two situations yield different results.
        /// </summary>
        public string VarMapPrimaryStatus { get {
            var varMapPrimary = Device3051SMV.Instance.VarMapPrimary.OldValue;
            if ((varMapPrimary == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMapPrimary.Value))
                return AccessNullable<DeviceVariableStatus>(null, variableStatusMap);
            switch (varMapPrimary) {
                case DeviceVariableCode.AbsPressure: return StaticPressAbsoluteStatus;
                case DeviceVariableCode.PressureMeasured: return StaticPressGageStatus;
                case DeviceVariableCode.DifferentialPressure: return DiffPressStatus;
                case DeviceVariableCode.EnergyRate: return EnergyRateStatus;
                case DeviceVariableCode.FlowRate: return FlowRateStatus;
                case DeviceVariableCode.TemperatureMeasured: return ProcessTempStatus;
                case DeviceVariableCode.TransmitterTemperature: return ModuleTempStatus;
                case DeviceVariableCode.Totalizer: return TotalizerStatus;
                default: return null;
            }
        } }

        /// <summary>
        /// Same lookup as VarMapPrimaryValue, keyed on slot 2's OldValue.
        /// </summary>
        public double? VarMap2Value { get {
            var varMap2 = Device3051SMV.Instance.VarMap2.OldValue;
            if ((varMap2 == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMap2.Value))
                return null;
            var r = Device3051SMV.Instance.VarInfo[varMap2.Value].Value;
            if (r == null) return null;
            return r.Value;
        }}
        /// <summary>
        /// Like VarMapPrimaryUnit, picks OldValue when online and Value offline; null gives
        /// NoUnitSet and an unmatched code gives "".
        /// </summary>
        public string VarMap2Unit { get {
            var varMap2 = Device3051SMV.Instance.IsOnline ? Device3051SMV.Instance.VarMap2.OldValue : Device3051SMV.Instance.VarMap2.Value;
            switch (varMap2) {
                case DeviceVariableCode.AbsPressure: return StaticPressAbsoluteUnit;
                case DeviceVariableCode.DifferentialPressure: return DiffPressUnit;
                case DeviceVariableCode.EnergyRate: return EnergyRateUnit;
                case DeviceVariableCode.FlowRate: return FlowRateUnit;
                case DeviceVariableCode.PressureMeasured: return StaticPressGageUnit;
                case DeviceVariableCode.TemperatureMeasured: return ProcessTempUnit;
                case DeviceVariableCode.Totalizer: return TotalizerUnit;
                case DeviceVariableCode.TransmitterTemperature: return ModuleTempUnit;
                default: return (varMap2 == null) ? Properties.Resources.NoUnitSet : "";
            }
        } }
        /// <summary>
        /// The explicit DeviceVariableCode? type matches the other getters' var; null or a code
        /// with no VarInfo entry yields the AccessNullable null-status text, and a code with no
        /// case yields null.
        /// </summary>
        public string VarMap2Status { get {
            DeviceVariableCode? varMap2 = Device3051SMV.Instance.VarMap2.OldValue;
            if ((varMap2 == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMap2.Value))
                return AccessNullable<DeviceVariableStatus>(null, variableStatusMap);
            switch (varMap2) {
                case DeviceVariableCode.AbsPressure: return StaticPressAbsoluteStatus;
                case DeviceVariableCode.PressureMeasured: return StaticPressGageStatus;
                case DeviceVariableCode.DifferentialPressure: return DiffPressStatus;
                case DeviceVariableCode.EnergyRate: return EnergyRateStatus;
                case DeviceVariableCode.FlowRate: return FlowRateStatus;
                case DeviceVariableCode.TemperatureMeasured: return ProcessTempStatus;
                case DeviceVariableCode.TransmitterTemperature: return ModuleTempStatus;
                case DeviceVariableCode.Totalizer: return TotalizerStatus;
                default: return null;
            }
        } }
        /// <summary>
        /// Same mapping as VarMapPrimaryDamping: both temperature codes share ProcessTempDamping,
        /// and Totalizer gives null.
        /// </summary>
        public double? VarMap2Damping { get {
            var varMap2 = Device3051SMV.Instance.VarMap2.OldValue;
            if ((varMap2 == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMap2.Value))
                return null;
            switch (varMap2) {
                case DeviceVariableCode.AbsPressure:
                case DeviceVariableCode.PressureMeasured:
                    return Device3051SMV.Instance.StaticPressDamping.Value;
                case DeviceVariableCode.TemperatureMeasured:
                case DeviceVariableCode.TransmitterTemperature:
                    return Device3051SMV.Instance.ProcessTempDamping.Value;
                case DeviceVariableCode.DifferentialPressure:
                    return Device3051SMV.Instance.DiffPressDamping.Value;
                case DeviceVariableCode.EnergyRate:
                    return Device3051SMV.Instance.EnergyRateDamping.Value;
                case DeviceVariableCode.FlowRate:
                    return Device3051SMV.Instance.FlowRateDamping.Value;
                default:
                    return null;
            }
        } }
        /// <summary>
        /// Null when no code is selected, VarInfo lacks the code, or the entry has no USL object;
        /// otherwise that object's Value.
        /// </summary>
        public double? VarMap2USL { get {
            var varMap2 = Device3051SMV.Instance.VarMap2.OldValue;
            if ((varMap2 == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMap2.Value))
                return null;
            var r = Device3051SMV.Instance.VarInfo[varMap2.Value].USL;
            if (r == null) return null;
            return r.Value;
        } }
        /// <summary>
        /// Mirrors VarMap2USL for the lower limit; slot 2 has no minimum span getter.
        /// </summary>
        public double? VarMap2LSL { get {
            var varMap2 = Device3051SMV.Instance.VarMap2.OldValue;
            if ((varMap2 == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMap2.Value))
                return null;
            var r = Device3051SMV.Instance.VarInfo[varMap2.Value].LSL;
            if (r == null) return null;
            return r.Value;
        } }

        /// <summary>
        /// Slot 3 repeats slot 2's pattern, keyed on VarMap3.OldValue.
        /// </summary>
        public double? VarMap3Value { get {
            var varMap3 = Device3051SMV.Instance.VarMap3.OldValue;
            if ((varMap3 == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMap3.Value))
                return null;
            var r = Device3051SMV.Instance.VarInfo[varMap3.Value].Value;
            if (r == null) return null;
            return r.Value;
        } }
        /// <summary>
        /// Online uses OldValue, offline Value. Example: offline with Value TransmitterTemperature
        /// gives ModuleTempUnit even if OldValue holds another code.
        /// </summary>
        public string VarMap3Unit { get {
            var varMap3 = Device3051SMV.Instance.IsOnline ? Device3051SMV.Instance.VarMap3.OldValue : Device3051SMV.Instance.VarMap3.Value;
            switch (varMap3) {
                case DeviceVariableCode.AbsPressure: return StaticPressAbsoluteUnit;
                case DeviceVariableCode.DifferentialPressure: return DiffPressUnit;
                case DeviceVariableCode.EnergyRate: return EnergyRateUnit;
                case DeviceVariableCode.FlowRate: return FlowRateUnit;
                case DeviceVariableCode.PressureMeasured: return StaticPressGageUnit;
                case DeviceVariableCode.TemperatureMeasured: return ProcessTempUnit;
                case DeviceVariableCode.Totalizer: return TotalizerUnit;
                case DeviceVariableCode.TransmitterTemperature: return ModuleTempUnit;
                default: return (varMap3 == null) ? Properties.Resources.NoUnitSet : "";
            }
        } }
        /// <summary>
        /// Same two kinds of empty result as the other status getters: the AccessNullable
        /// null-status text for a missing code or entry, null for a code with no case.
        /// </summary>
        public string VarMap3Status { get {
            DeviceVariableCode? varMap3 = Device3051SMV.Instance.VarMap3.OldValue;
            if ((varMap3 == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMap3.Value))
                return AccessNullable<DeviceVariableStatus>(null, variableStatusMap);
            switch (varMap3) {
                case DeviceVariableCode.AbsPressure: return StaticPressAbsoluteStatus;
                case DeviceVariableCode.PressureMeasured: return StaticPressGageStatus;
                case DeviceVariableCode.DifferentialPressure: return DiffPressStatus;
                case DeviceVariableCode.EnergyRate: return EnergyRateStatus;
                case DeviceVariableCode.FlowRate: return FlowRateStatus;
                case DeviceVariableCode.TemperatureMeasured: return ProcessTempStatus;
                case DeviceVariableCode.TransmitterTemperature: return ModuleTempStatus;
                case DeviceVariableCode.Totalizer: return TotalizerStatus;
                default: return null;
            }
        } }
        /// <summary>
        /// Pressure codes map to StaticPressDamping, temperature codes to ProcessTempDamping; a
        /// code absent from VarInfo gives null before the switch is reached.
        /// </summary>
        public double? VarMap3Damping { get {
            var varMap3 = Device3051SMV.Instance.VarMap3.OldValue;
            if ((varMap3 == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMap3.Value))
                return null;
            switch (varMap3) {
                case DeviceVariableCode.AbsPressure:
                case DeviceVariableCode.PressureMeasured:
                    return Device3051SMV.Instance.StaticPressDamping.Value;
                case DeviceVariableCode.TemperatureMeasured:
                case DeviceVariableCode.TransmitterTemperature:
                    return Device3051SMV.Instance.ProcessTempDamping.Value;
                case DeviceVariableCode.DifferentialPressure:
                    return Device3051SMV.Instance.DiffPressDamping.Value;
                case DeviceVariableCode.EnergyRate:
                    return Device3051SMV.Instance.EnergyRateDamping.Value;
                case DeviceVariableCode.FlowRate:
                    return Device3051SMV.Instance.FlowRateDamping.Value;
                default:
                    return null;
            }
        } }
        /// <summary>
        /// Returns slot 3's upper limit from its VarInfo entry, or null at any missing step.
        /// </summary>
        public double? VarMap3USL { get {
            var varMap3 = Device3051SMV.Instance.VarMap3.OldValue;
            if ((varMap3 == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMap3.Value))
                return null;
            var r = Device3051SMV.Instance.VarInfo[varMap3.Value].USL;
            if (r == null) return null;
            return r.Value;
        } }
        /// <summary>
        /// Returns slot 3's lower limit; the checks and the null results match VarMap3USL.
        /// </summary>
        public double? VarMap3LSL { get {
            var varMap3 = Device3051SMV.Instance.VarMap3.OldValue;
            if ((varMap3 == null) || !Device3051SMV.Instance.VarInfo.ContainsKey(varMap3.Value))
                return null;
            var r = Device3051SMV.Instance.VarInfo[varMap3.Value].LSL;
            if (r == null) return null;
            return r.Value;
        } }
    }
}
