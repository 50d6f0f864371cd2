/*
 * DeviceGuiHelpers is a lazily created singleton that holds lookup dictionaries, which map device
 * enum codes to display strings, and BindingLists of (text, value) pairs that serve as data
 * sources for editors. Construction runs InitMaps, then one Init_ method per page section, then
 * one DevicePropertyChanged_ method per section, and finally builds the device variable status
 * list from variableStatusMap. EnumToListOfPairs and EnumToListOfPairsInt turn every distinct
 * value of an enum into a pair list, skipping any values passed in as ignored. The Access,
 * AccessNullable and GetUnit lookups return an empty string, "N/A" or Resources.NoUnitSet when a
 * key is absent. ChangeControlWidth uses reflection to widen the text and combo editors held in a
 * page's fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
namespace Velledex.EA.WinUIForms.DevicePages
{
    public partial class DeviceGuiHelpers : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the first access of Instance creates the
        /// object.
        /// </summary>
        private static DeviceGuiHelpers instance;

        /// <summary>
        /// Passes an empty ignore array, so every distinct value of the enum gets a pair in the
        /// list.
        /// </summary>
        private static void EnumToListOfPairs<T>(Type enumType, IDictionary<T, string> dict, BindingList<Pair<string, T>> list) {
            EnumToListOfPairs(enumType, dict, list, new T[0]);
        }
        /// <summary>
        /// Refills list in place, so controls already bound to it keep the same object. If any
        /// argument is null, the method returns and leaves list untouched. Pairs are added in the
        /// order Enum.GetValues returns them, which is sorted by underlying value. For an enum
        /// {A=0, B=1, C=2} with ignoreArr {B}, the list becomes [(dict[A], A), (dict[C], C)]. A
        /// value with no entry in dict makes the indexer throw KeyNotFoundException.
        /// </summary>
        private static void EnumToListOfPairs<T>(Type enumType, IDictionary<T, string> dict, BindingList<Pair<string, T>> list, params T[] ignoreArr) {
            if (enumType == null || dict == null || list == null) return;

            // With notifications off, bound controls are not told about the Clear and each Add one
            // by one; re-enabling and calling ResetBindings afterwards sends them a single reset.
            list.RaiseListChangedEvents = false;
            list.Clear();
            // Distinct drops alias names that share a value, so two enum names with the same
            // number yield only one pair. Cast<T> also works when T is the nullable form of the
            // enum, because a boxed enum unboxes to its Nullable type.
            foreach (T val in System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Cast<T>(Enum.GetValues(enumType)))) {
                bool ignoreVal = false;
                foreach (T ignore in ignoreArr) {
                    // Equals compares by value, so an ignored entry matches whether the list type
                    // is the enum or its nullable form.
                    if (val.Equals(ignore)) {
                        ignoreVal = true;
                        break;
                    }
                }
                if (ignoreVal) continue;
                list.Add(new Pair<string, T>(dict[val], val));
            }
            
            list.RaiseListChangedEvents = true;
            list.ResetBindings();
        }
        /// <summary>
        /// Builds int-valued pairs for an int-keyed dict. The enum's values are read through
        /// Cast&lt;byte&gt;, so the enum must have byte as its underlying type; otherwise unboxing
        /// throws InvalidCastException. As an example, an enum value 7 becomes the byte 7, widens
        /// to int and is looked up as dict[7]. Unlike the generic overload, ignoreArr here is any
        /// IEnumerable&lt;int&gt; and must not be null.
        /// </summary>
        private static void EnumToListOfPairsInt(Type enumType, IDictionary<int, string> dict, BindingList<Pair<string, int>> list, IEnumerable<int> ignoreArr) {
            if (enumType == null || dict == null || list == null) return;

            list.RaiseListChangedEvents = false;
            list.Clear();
            foreach (byte val in System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Cast<byte>(Enum.GetValues(enumType)))) {
                bool ignoreVal = false;
                foreach (int ignore in ignoreArr) {
                    // The byte is widened to int for the comparison, so ignored values are given
                    // as plain ints.
                    if (val == ignore){
                        ignoreVal = true;
                        break;
                    }
                }
                if (ignoreVal) continue;
                // The byte key widens to int for the dictionary lookup and for the stored pair
                // value.
                list.Add(new Pair<string, int>(dict[val], val));
            }
            
            list.RaiseListChangedEvents = true;
            list.ResetBindings();
        }

        /// <summary>
        /// The HasValue check runs first, so a null key never reaches ContainsKey, which would
        /// throw ArgumentNullException for a null key. Both a null value and an unknown value give
        /// an empty string.
        /// </summary>
        private static string AccessNullable<T>(T? val, IDictionary<T?, string> dict)
            where T : struct {
            if (!val.HasValue || !dict.ContainsKey(val)) return "";
            return dict[val];
        }
        /// <summary>
        /// Same lookup as AccessNullable, but a null or unmapped unit gives the NoUnitSet resource
        /// text instead of an empty string.
        /// </summary>
        private static string GetUnit<T>(T? val, IDictionary<T?, string> dict)
            where T : struct {
            if (!val.HasValue || !dict.ContainsKey(val)) return Resources.NoUnitSet;
            return dict[val];
        }
        /// <summary>
        /// For int-coded units, 0 counts as "no unit". GetUnit(0, map) returns NoUnitSet even when
        /// map holds a key 0, while GetUnit(5, map) returns map[5] if that key is present.
        /// </summary>
        private static string GetUnit(int val, IDictionary<int, string> dict) {
            if (val == 0 || !dict.ContainsKey(val)) return Resources.NoUnitSet;
            return dict[val];
        }
        /// <summary>
        /// For non-nullable keys such as the bool-keyed maps, an unmapped value yields "N/A" rather
        /// than throwing.
        /// </summary>
        private static string Access<T>(T val, IDictionary<T, string> dict)
            where T : struct {
            if (!dict.ContainsKey(val)) return "N/A";
            return dict[val];
        }

        /// <summary>
        /// The first access runs the protected constructor, which fills every map and list; every
        /// later access returns that same object.
        /// </summary>
        public static DeviceGuiHelpers Instance {
            get {
                if (instance == null) instance = new DeviceGuiHelpers();
                return instance;
            }
        }


        /// <summary>
        /// Exposes the list filled by the last step of the constructor, suitable as a combo or grid
        /// data source.
        /// </summary>
        public BindingList<Pair<string, DeviceVariableStatus?>> DeviceVariableStatuses {
            get { return deviceVariableStatuses; }
        }
        /// <summary>
        /// Returns the live dictionary rather than a copy, so anything a caller changes in it is
        /// seen by every user of the singleton.
        /// </summary>
        public Dictionary<DeviceVariableCode?, string> DeviceVariableMap {
            get { return deviceVariableMap; }
        }

        #region Identification 

        /// <summary>
        /// These option lists are readonly, so the reference bound to a control never changes;
        /// their contents are replaced only through Clear and Add calls such as those in
        /// EnumToListOfPairs.
        /// </summary>
        private readonly BindingList<Pair<string, ModeSelect?>> commLoopModeOptions = new BindingList<Pair<string, ModeSelect?>>();
        private readonly BindingList<Pair<string, SwitchState?>> commBurstEnableOptions = new BindingList<Pair<string, SwitchState?>>();
        private readonly BindingList<Pair<string, BurstCommandNumber?>> commBurstOptions = new BindingList<Pair<string, BurstCommandNumber?>>();
        private readonly BindingList<Pair<string, DeviceVariableCode?>> commBurstSlot0Options = new BindingList<Pair<string, DeviceVariableCode?>>();
        private readonly BindingList<Pair<string, DeviceVariableCode?>> commBurstSlot1Options = new BindingList<Pair<string, DeviceVariableCode?>>();
        private readonly BindingList<Pair<string, DeviceVariableCode?>> commBurstSlot2Options = new BindingList<Pair<string, DeviceVariableCode?>>();
        private readonly BindingList<Pair<string, DeviceVariableCode?>> commBurstSlot3Options = new BindingList<Pair<string, DeviceVariableCode?>>();
        private readonly BindingList<Pair<string, FlangeTypeCode?>> matlConnectors = new BindingList<Pair<string, FlangeTypeCode?>>();
        private readonly BindingList<Pair<string, FlangeMaterialCode?>> matlConnectorMaterials = new BindingList<Pair<string, FlangeMaterialCode?>>();
        private readonly BindingList<Pair<string, ORingMaterialCode?>> matlORingMaterials = new BindingList<Pair<string, ORingMaterialCode?>>();
        private readonly BindingList<Pair<string, DrainVentMaterialCode?>> matlDrainVentMaterials = new BindingList<Pair<string, DrainVentMaterialCode?>>();
        /// <summary>
        /// Keyed by int? rather than an enum, matching the remSealNumber dictionary below.
        /// </summary>
        private readonly BindingList<Pair<string, int?>> matlRemSealNumbers = new BindingList<Pair<string, int?>>();
        private readonly BindingList<Pair<string, RemSealTypeCode?>> matlRemSealTypes = new BindingList<Pair<string, RemSealTypeCode?>>();
        private readonly BindingList<Pair<string, RemSealIsoMatCode?>> matlRemSealIsoMaterials = new BindingList<Pair<string, RemSealIsoMatCode?>>();
        private readonly BindingList<Pair<string, RemSealFillFluidCode?>> matlRemSealFillFluids = new BindingList<Pair<string, RemSealFillFluidCode?>>();
        /// <summary>
        /// These unit lists carry plain int values, the shape that EnumToListOfPairsInt produces
        /// from an int-keyed map such as flowRateUnitMap.
        /// </summary>
        private readonly BindingList<Pair<string, int>> flowRateUnits = new BindingList<Pair<string, int>>();
        private readonly BindingList<Pair<string, int>> flowRateExUnits = new BindingList<Pair<string, int>>();
        private readonly BindingList<Pair<string, int>> flowRateCustomUnits = new BindingList<Pair<string, int>>();
        private readonly BindingList<Pair<string, EnergyFlowUnit?>> energyRateUnits = new BindingList<Pair<string, EnergyFlowUnit?>>();
        private readonly BindingList<Pair<string, EnergyFlowUnit?>> energyRateCustomUnits = new BindingList<Pair<string, EnergyFlowUnit?>>();
        private readonly BindingList<Pair<string, PressureUnit?>> diffPressUnits = new BindingList<Pair<string, PressureUnit?>>();
        private readonly BindingList<Pair<string, PressureUnit?>> diffPressCustomUnits = new BindingList<Pair<string, PressureUnit?>>();
        private readonly BindingList<Pair<string, PressCalibrationTypeCode?>> diffPressCalibrationTypes = new BindingList<Pair<string, PressCalibrationTypeCode?>>();
        private readonly BindingList<Pair<string, PressureUnit?>> staticPressAbsoluteUnits = new BindingList<Pair<string, PressureUnit?>>();
        private readonly BindingList<Pair<string, PressureUnit?>> staticPressGageUnits = new BindingList<Pair<string, PressureUnit?>>();
        private readonly BindingList<Pair<string, PressureUnit?>> staticPressAtmosphericUnits = new BindingList<Pair<string, PressureUnit?>>();
        private readonly BindingList<Pair<string, PressCalibrationTypeCode?>> staticPressCalibrationTypes = new BindingList<Pair<string, PressCalibrationTypeCode?>>();
        private readonly BindingList<Pair<string, TemperatureUnit?>> processTempUnits = new BindingList<Pair<string, TemperatureUnit?>>();
        private readonly BindingList<Pair<string, RTDTemperatureUnit?>> rtdTempUnits = new BindingList<Pair<string, RTDTemperatureUnit?>>();
        private readonly BindingList<Pair<string, FixedTemperatureMode?>> processTempModes = new BindingList<Pair<string, FixedTemperatureMode?>>();
        private readonly BindingList<Pair<string, TemperatureUnit?>> fixedTempUnits = new BindingList<Pair<string, TemperatureUnit?>>();
        private readonly BindingList<Pair<string, TemperatureUnit?>> moduleTempUnits = new BindingList<Pair<string, TemperatureUnit?>>();
        private readonly BindingList<Pair<string, int>> totalizerUnits = new BindingList<Pair<string, int>>();
        private readonly BindingList<Pair<string, int>> totalizerCustomUnits = new BindingList<Pair<string, int>>();
        private readonly BindingList<Pair<string, TotalFlowControl?>> totalizerModes = new BindingList<Pair<string, TotalFlowControl?>>();
        private readonly BindingList<Pair<string, DeviceVariableCode?>> varMapPrimaryOptions = new BindingList<Pair<string, DeviceVariableCode?>>();
        private readonly BindingList<Pair<string, DeviceVariableCode?>> varMap2Options = new BindingList<Pair<string, DeviceVariableCode?>>();
        private readonly BindingList<Pair<string, DeviceVariableCode?>> varMap3Options = new BindingList<Pair<string, DeviceVariableCode?>>();
        private readonly BindingList<Pair<string, DeviceVariableCode?>> varMap4Options = new BindingList<Pair<string, DeviceVariableCode?>>();
        /// <summary>
        /// The int-keyed unit maps fit GetUnit(int, ...) and EnumToListOfPairsInt, where a value of
        /// 0 reads as "no unit set".
        /// </summary>
        private readonly Dictionary<int, string> flowRateUnitMap = new Dictionary<int, string>();
        private readonly Dictionary<PressureUnit?, string> pressureUnitMap = new Dictionary<PressureUnit?, string>();
        private readonly Dictionary<EnergyFlowUnit?, string> energyRateUnitMap = new Dictionary<EnergyFlowUnit?, string>();
        private readonly Dictionary<TemperatureUnit?, string> tempUnitMap = new Dictionary<TemperatureUnit?, string>();
        private readonly Dictionary<RTDTemperatureUnit?, string> rtdUnitMap = new Dictionary<RTDTemperatureUnit?, string>();
        private readonly Dictionary<int, string> totalizerUnitMap = new Dictionary<int, string>();
        private readonly Dictionary<ManufacturerCode?, string> manufacturerMap = new Dictionary<ManufacturerCode?, string>();
        private readonly Dictionary<DeviceTypeCode?, string> deviceMap = new Dictionary<DeviceTypeCode?, string>();
        private readonly Dictionary<AlarmDirectionCode?, string> alarmDirectionMap = new Dictionary<AlarmDirectionCode?, string>();
        private readonly Dictionary<ModeSelect?, string> modeMap = new Dictionary<ModeSelect?, string>();
        /// <summary>
        /// Bool-keyed maps are not nullable, so they fit Access&lt;T&gt;, which returns "N/A" for a
        /// missing key, rather than AccessNullable.
        /// </summary>
        private readonly Dictionary<bool, string> lcdMap = new Dictionary<bool, string>();
        private readonly Dictionary<SwitchState?, string> switchMap = new Dictionary<SwitchState?, string>();
        private readonly Dictionary<BurstCommandNumber?, string> burstCommandMap = new Dictionary<BurstCommandNumber?, string>();
        private readonly Dictionary<SensorCode?, string> sensorMap = new Dictionary<SensorCode?, string>();
        private readonly Dictionary<SensorConfigCode?, string> sensorConfigMap = new Dictionary<SensorConfigCode?, string>();
        private readonly Dictionary<SensorIsolatorMaterialCode?, string> sensorIsolationMaterialMap = new Dictionary<SensorIsolatorMaterialCode?, string>();
        private readonly Dictionary<SensorFillFluidCode?, string> sensorFillFluidMap = new Dictionary<SensorFillFluidCode?, string>();
        private readonly Dictionary<FlangeTypeCode?, string> flangeTypeMap = new Dictionary<FlangeTypeCode?, string>();
        private readonly Dictionary<FlangeMaterialCode?, string> flangeMaterialMap = new Dictionary<FlangeMaterialCode?, string>();
        private readonly Dictionary<ORingMaterialCode?, string> oRingMaterialMap = new Dictionary<ORingMaterialCode?, string>();
        private readonly Dictionary<DrainVentMaterialCode?, string> drainVentMaterialMap = new Dictionary<DrainVentMaterialCode?, string>();
        private readonly Dictionary<RemSealTypeCode?, string> remSealTypeMap = new Dictionary<RemSealTypeCode?, string>();
        private readonly Dictionary<RemSealIsoMatCode?, string> remSealIsoMatMap = new Dictionary<RemSealIsoMatCode?, string>();
        private readonly Dictionary<RemSealFillFluidCode?, string> remSealFillFluidMap = new Dictionary<RemSealFillFluidCode?, string>();
        private readonly Dictionary<int?, string> remSealNumber = new Dictionary<int?, string>();
        private readonly Dictionary<bool, string> matSensor = new Dictionary<bool, string>();
        private readonly Dictionary<DeviceVariableStatus?, string> variableStatusMap = new Dictionary<DeviceVariableStatus?, string>();
        private readonly Dictionary<FlowSelect?, string> flowSelectMap = new Dictionary<FlowSelect?, string>();
        private readonly Dictionary<FlowOutput?, string> flowCalculation = new Dictionary<FlowOutput?, string>();
        private readonly Dictionary<TotalFlowControl?, string> totalizerControlMap = new Dictionary<TotalFlowControl?, string>();
        private readonly Dictionary<FixedTemperatureMode?, string> fixedTemperatureModeMap = new Dictionary<FixedTemperatureMode?, string>();
        private readonly Dictionary<PressCalibrationTypeCode?, string> pressCalibrationTypeMap = new Dictionary<PressCalibrationTypeCode?, string>();
        private readonly Dictionary<DeviceVariableCode?, string> deviceVariableMap = new Dictionary<DeviceVariableCode?, string>();
        private readonly Dictionary<TotalFlowControl?, string> totalizerModeMap = new Dictionary<TotalFlowControl?, string>();
        private readonly Dictionary<DensityUnit?, string> densityUnitMap = new Dictionary<DensityUnit?, string>();
        private readonly BindingList<Pair<string, DensityUnit?>> densityUnits = new BindingList<Pair<string, DensityUnit?>>();
        private readonly BindingList<Pair<string, DeviceVariableStatus?>> deviceVariableStatuses = new BindingList<Pair<string, DeviceVariableStatus?>>();
        #endregion

        /// <summary>
        /// Overload that widens by the default EditBoxDelta.
        /// </summary>
        public static void ChangeControlWidth(BasePageCtrl page) {
            ChangeControlWidth(page, EditBoxDelta);
        }
        public static void ChangeControlWidth(BasePageCtrl page, int delta) {
            // The flags Instance and NonPublic return the private fields declared on the page's
            // own runtime type plus non-private ones inherited from its bases. Controls kept in
            // private fields of a base class are therefore not resized.
            foreach (System.Reflection.FieldInfo fi in page.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)) {
                object field = fi.GetValue(page);
                // A field that is null or of any other type fails all three casts and is skipped.
                // A negative delta narrows the controls instead of widening them.
                DevExpress.XtraEditors.TextEdit te = field as DevExpress.XtraEditors.TextEdit;
                TextBox tb = field as TextBox;
                ComboBox cb = field as ComboBox;
                if (te != null)
                    te.Width += delta;
                if (tb != null)
                    tb.Width += delta;
                if (cb != null)
                    cb.Width += delta;
            }
        }

        /// <summary>
        /// The constructor is protected, so outside code normally reaches the object through
        /// Instance.
        /// </summary>
        protected DeviceGuiHelpers() {
            // The maps come first because EnumToListOfPairs indexes dict[val] for each enum value.
            // variableStatusMap, for example, needs a string for every DeviceVariableStatus value
            // before the last constructor line runs, or that line throws KeyNotFoundException.
            InitMaps();

            Init_Identification();
            Init_AlarmSatLevels();
            Init_CommSetup();
            Init_MatlConstruction();
            InitFlowRate();
            Init_EnergyRate();
            Init_DiffPress();
            Init_StaticPress();
            Init_ProcessTemp();
            Init_FixedTemp();
            Init_ModuleTemp();
            Init_Totalizer();
            Init_VarMap();
            Init_AnalogOutput();
            Init_Status();
           
            // The per-section DevicePropertyChanged_ calls run only after every Init_ step has
            // finished.
            DevicePropertyChanged_Identification();
            DevicePropertyChanged_AlarmSatLevels();
            DevicePropertyChanged_CommSetup();
            DevicePropertyChanged_MatlConstruction();
            DevicePropertyChanged_FlowRate();
            DevicePropertyChanged_EnergyRate();
            DevicePropertyChanged_DiffPress();
            DevicePropertyChanged_StaticPress();
            DevicePropertyChanged_ProcessTemp();
            DevicePropertyChanged_FixedTemp();
            DevicePropertyChanged_ModuleTemp();
            DevicePropertyChanged_Totalizer();
            DevicePropertyChanged_VarMap();
            DevicePropertyChanged_AnalogOutput();
            DevicePropertyChanged_Status();

            // Fills DeviceVariableStatuses with one pair per distinct DeviceVariableStatus value,
            // with nothing ignored.
            EnumToListOfPairs<DeviceVariableStatus?>(typeof(DeviceVariableStatus), variableStatusMap, deviceVariableStatuses);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given property name; when nothing has subscribed, the
        /// null check makes this a no-op.
        /// </summary>
        private void OnPropertyChanged(string propName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }
}
