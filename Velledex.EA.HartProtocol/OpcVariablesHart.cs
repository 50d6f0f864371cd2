/*
 * Reads and writes the parameters of one HART device through an OPC DA server and returns them as
 * typed values. Each parameter set is an inactive OPC subscription whose item paths are built from
 * the driver's device id. Lazy properties create these groups on first use and cache them, and
 * every group created is recorded so that Disconnect can cancel them all and clear the caches.
 * Each getter reads a whole group through ReadGroup, throws a CommunicationException on any null
 * value, and assigns each result to an output by testing its item name for a substring. The
 * emulation flag doubles as the connection state: true means the driver is closed.
 */
using System;
using System.Collections.Generic;
using Velledex.EA.Entities;
using Velledex.EA.Utils;
using Opc.Da;
using Subscription = Opc.Da.Subscription;

namespace Velledex.EA.HartProtocol
{
    /// <summary>
    /// Owns an OpcHartDriver, and disposing this object closes and disposes that driver. While
    /// Emulation is true no port is open, and the group properties should not be used.
    /// </summary>
    public class OpcVariablesHart : BaseHart, IDisposable
    {
        /// <summary>
        /// Cached group fields, one per parameter set. Null means the group has not been built
        /// since the last Disconnect, and the matching property rebuilds it on next access.
        /// </summary>
        private Subscription apVariableInformationGroup;
        private Subscription dpVariableInformationGroup;
        private Subscription efVariableInformationGroup;
        private Subscription flowVariableInformationGroup;
        private Subscription gpVariableInformationGroup;
        private Subscription ptVariableInformationGroup;
        private Subscription stVariableInformationGroup;
        private Subscription tfVariableInformationGroup;
        private Subscription loopConfigurationGroup;
        private Subscription loopCurrentSignalingStateGroup;
        private Subscription tagDescrDateGroup;
        private Subscription fixedProcessTemperatureGroup;
        private Subscription flowIntermediateGroup;
        private Subscription deviceStatusGroup;
        private Subscription staticDataGroup;
        private Subscription flowOutputGroup;

        /// <summary>
        /// Every subscription created through CreateGroup, kept so that Disconnect can cancel each
        /// one on the server, including groups whose cache field is later overwritten.
        /// </summary>
        private readonly IList<Subscription> connectedGroups = new List<Subscription>();

        public OpcVariablesHart(string amsDevice)
        {
            // Only the driver is created here; no port is opened, so the object starts with
            // Emulation true until Connect succeeds.
            HartDriver = new OpcHartDriver(amsDevice);
        }

        /// <summary>
        /// The finalizer passes false, so it only marks the object disposed; subscriptions and the
        /// driver are released only by an explicit Dispose.
        /// </summary>
        ~OpcVariablesHart()
        {
            Dispose(false);
        }

        #region IDisposable Members

        private bool disposed;

        /// <summary>
        /// Standard dispose pattern: the disposed flag makes repeated calls no-ops, and managed
        /// cleanup runs only when called from Dispose().
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Disconnect runs before the driver is disposed because cancelling the
                    // subscriptions and closing the port both go through HartDriver.
                    Disconnect();
                    HartDriver.Dispose();
                }

                disposed = true;
            }
        }

        #endregion

        #region Variables Inner Loop

        /// <summary>
        /// Builds the seven-item group shared by most device variables, with every item name formed
        /// by prepending the prefix. For example, prefix "dp" gives the group
        /// "dpVariableInformation" with items "dpLSL", "dpSensorSerialNumber", "dpUSL" and so on,
        /// which GetDeviceVariableInformation later tells apart by substring.
        /// </summary>
        private Subscription CreateVaribleInformationGroup(string prefix)
        {
            return CreateGroup(prefix + "VariableInformation", new[] {
				prefix + "LSL"
			  , prefix + "SensorSerialNumber"
			  , prefix + "USL"
			  , prefix + "Classification"
			  , prefix + "Damping"
			  , prefix + "MinimumSpan"
			  , prefix + "Units"
			});
        }

        /// <summary>
        /// Creates one subscription on the driver's OPC server and adds an item for each parameter
        /// name. The group stays inactive, so values arrive only through explicit Read calls, not
        /// change notifications.
        /// </summary>
        private Subscription CreateGroup(string name, IList<string> itemNames)
        {
            var subscriptionState = new SubscriptionState { Name = name, Active = false };

            var group = (Subscription)HartDriver.OpcServer.CreateSubscription(subscriptionState);
            var items = new Item[itemNames.Count];
            // Item paths have the form "/DeviceID/<id>/Param/<name>/Value"; a name "tag" on device
            // 7 becomes "/DeviceID/7/Param/tag/Value". The getters match on substrings of this
            // whole path.
            var itemPrefix = "/DeviceID/" + HartDriver.DeviceId + "/Param/";
            for (var i = 0; i < itemNames.Count; i++)
            {
                items[i] = new Item { ItemName = itemPrefix + itemNames[i] + "/Value" };
            }

            group.AddItems(items);
            // Recording the group here is what lets Disconnect cancel it; a group created by any
            // other route would not be cancelled.
            connectedGroups.Add(group);
            return group;
        }

        private Subscription ApVariableInformationGroup
        {
            // The group is created on first access and cached until Disconnect.
            // Creating it needs the driver's OPC server, so first access should follow Connect.
            get { return apVariableInformationGroup ?? (apVariableInformationGroup = CreateVaribleInformationGroup("ap")); }
        }

        private Subscription DpVariableInformationGroup
        {
            get { return dpVariableInformationGroup ?? (dpVariableInformationGroup = CreateVaribleInformationGroup("dp")); }
        }

        private Subscription EfVariableInformationGroup
        {
            get { return efVariableInformationGroup ?? (efVariableInformationGroup = CreateVaribleInformationGroup("energyFlow")); }
        }

        private Subscription FlowVariableInformationGroup
        {
            get { return flowVariableInformationGroup ?? (flowVariableInformationGroup = CreateVaribleInformationGroup("flow")); }
        }

        /// <summary>
        /// Unlike the other variable groups, this one is built from an explicit list rather than
        /// CreateVaribleInformationGroup, and its damping item is named "apDamping"; the "Damping"
        /// substring test in GetDeviceVariableInformation still picks it up.
        /// </summary>
        private Subscription GpVariableInformationGroup
        {
            get
            {
                return gpVariableInformationGroup ??
                       (gpVariableInformationGroup =
                        CreateGroup("gpVariableInformation",
                                    new[] {
											"gpLSL"
											, "gpSensorSerialNumber"
											, "gpUSL"
											, "gpClassification"
											, "gpMinimumSpan"
											, "gpUnits"
											, "apDamping"
										}));
            }
        }

        private Subscription PtVariableInformationGroup
        {
            get { return ptVariableInformationGroup ?? (ptVariableInformationGroup = CreateVaribleInformationGroup("pt")); }
        }

        private Subscription StVariableInformationGroup
        {
            get { return stVariableInformationGroup ?? (stVariableInformationGroup = CreateVaribleInformationGroup("st")); }
        }

        private Subscription TfVariableInformationGroup
        {
            get { return tfVariableInformationGroup ?? (tfVariableInformationGroup = CreateVaribleInformationGroup("totalFlow")); }
        }

        /// <summary>
        /// Holds both the polling address and the loop current mode; GetLoopConfiguration reads it
        /// and tells the two items apart by the names in its own array.
        /// </summary>
        private Subscription LoopModeGroup
        {
            get { return loopConfigurationGroup ?? (loopConfigurationGroup = CreateGroup("LoopConfiguration", new[] { "polling_address", "loop_current_mode" })); }
        }

        /// <summary>
        /// A single-item group, so the LoopCurrentSignalingState getter and setter can address its
        /// value as index 0.
        /// </summary>
        private Subscription LoopCurrentSignalingStateGroup
        {
            get { return loopCurrentSignalingStateGroup ?? (loopCurrentSignalingStateGroup = CreateGroup("LoopCurrentSignalingState", new[] { "loop_current_mode" })); }
        }

        private Subscription TagDescriptorDateGroup
        {
            get { return tagDescrDateGroup ?? (tagDescrDateGroup = CreateGroup("TagDescriptorDate", new[] { "tag", "descriptor", "date" })); }
        }

        private Subscription FixedProcessTemperatureGroup
        {
            get { return fixedProcessTemperatureGroup ?? (fixedProcessTemperatureGroup = CreateGroup("FixedProcessTemperature", new[] { "fixedPTMode", "fixedPTUnits", "fixedPTValue" })); }
        }

        private Subscription FlowIntermediateGroup
        {
            get { return flowIntermediateGroup ?? (flowIntermediateGroup = CreateGroup("FlowIntermediateValues", new[] { "intDensity", "intDischargeCoefficient", "intEnthalpy", "intGasExpansionFactor", "intReynoldsNumber", "intThermalExpansionEffects", "intViscosity" })); }
        }

        /// <summary>
        /// A single-item group; DeviceStatus reads its value at index 0.
        /// </summary>
        private Subscription DeviceStatusGroup
        {
            get { return deviceStatusGroup ?? (deviceStatusGroup = CreateGroup("DeviceStatusGroup", new[] { "device_status" })); }
        }

        private Subscription StaticDataGroup
        {
            get { return staticDataGroup ?? (staticDataGroup = CreateGroup("StaticDataGroup", new[] { "flangeTypeCode", "flangeMatCode", "oringMatCode", "drainVentMatCode", "remSealTypeCode", "remSealFillFluidCode", "remSealIsoMatCode", "numRemSealCode", "modFillFluidCode", "modIsoMatCode", "modTypeCode", "dpSensorRangeCode", "spSensorRangeCode", "modConfigTypeCode", "dpCalTypeCode", "spCalTypeCode", "statusOptions" })); }
        }

        private Subscription FlowOutputGroup
        {
            get { return flowOutputGroup ?? (flowOutputGroup = CreateGroup("FlowOutputGroup", new[] { "flowType", "dpUnits", "lowFlowCutoff" })); }
        }

        #endregion

        #region IHart Members

        /// <summary>
        /// Set only in the constructor. Every group, read, write, open and close goes through this
        /// driver.
        /// </summary>
        internal OpcHartDriver HartDriver { get; private set; }

        /// <summary>
        /// Starts true, which means not connected. Connect(string) sets it false on a successful
        /// open, and Disconnect sets it back to true.
        /// </summary>
        private bool emulation = true;

        /// <summary>
        /// Setting false connects and setting true disconnects; assigning the current value does
        /// nothing, so repeated assignments do not reopen or reclose the port.
        /// </summary>
        public bool Emulation
        {
            get { return emulation; }
            set
            {
                if (value == Emulation) return;

                if (value)
                {
                    Disconnect();
                }
                else
                {
                    Connect();
                }
            }
        }

        /// <summary>
        /// Chooses the variable-information group for the requested device variable, reads it, and
        /// fills the outputs from the items by name. Outputs start at zero, so an item absent from
        /// the result leaves its output at zero, and spanUnits is changed only if a Units item is
        /// present. Codes outside the eight handled cases throw NotImplementedException before
        /// anything is read.
        /// </summary>
        public void GetDeviceVariableInformation(DeviceVariableCode deviceVariable, out int sensorSerialNumber, ref UnitsCode spanUnits,
                                                 out float upperSensorLimit, out float lowerSensorLimit, out float dampingValue, out float minimumSpan,
                                                 out short deviceVariableClassification)
        {
            sensorSerialNumber = 0;
            upperSensorLimit = lowerSensorLimit = dampingValue = minimumSpan = 0;
            deviceVariableClassification = 0;
            Logger.WriteInfo("GetDeviceVariableInformation", "select OPC Group");
            Subscription groupSelected;
            switch (deviceVariable)
            {
                case DeviceVariableCode.Ap:
                    groupSelected = ApVariableInformationGroup;
                    break;
                case DeviceVariableCode.Dp:
                    groupSelected = DpVariableInformationGroup;
                    break;
                case DeviceVariableCode.Ef:
                    groupSelected = EfVariableInformationGroup;
                    break;
                case DeviceVariableCode.Flow:
                    groupSelected = FlowVariableInformationGroup;
                    break;
                case DeviceVariableCode.Gp:
                    groupSelected = GpVariableInformationGroup;
                    break;
                case DeviceVariableCode.Pt:
                    groupSelected = PtVariableInformationGroup;
                    break;
                case DeviceVariableCode.St:
                    groupSelected = StVariableInformationGroup;
                    break;
                case DeviceVariableCode.Tf:
                    groupSelected = TfVariableInformationGroup;
                    break;
                default:
                    throw new NotImplementedException();
            }

            Logger.WriteInfo("GetDeviceVariableInformation", "ReadGroup");
            // ReadGroup turns any read failure into a CommunicationException; the null check below
            // covers items that were read but carry no value.
            var groupResult = ReadGroup(groupSelected);
            foreach (var r in groupResult)
            {
                if (r.Value == null)
                {
                    throw new CommunicationException(CommunicationError.HostParseFailure, 54);
                }
                // The first substring that matches wins, so any new item name must not contain an
                // earlier name in this chain. The casts unbox the values, so each value must
                // arrive as the exact boxed type (int or float), or an InvalidCastException is
                // thrown.
                if (r.ItemName.Contains("SensorSerialNumber"))
                {
                    sensorSerialNumber = (int)r.Value;
                }
                else if (r.ItemName.Contains("Units"))
                {
                    // spanUnits is passed by ref, and only its Unit member is set. The int value
                    // is narrowed to byte, so 260 would become 4.
                    spanUnits.Unit = (byte)(int)r.Value;
                }
                else if (r.ItemName.Contains("USL"))
                {
                    upperSensorLimit = (float)r.Value;
                }
                else if (r.ItemName.Contains("LSL"))
                {
                    lowerSensorLimit = (float)r.Value;
                }
                else if (r.ItemName.Contains("Damping"))
                {
                    if (r.Value != null)
                    {
                        dampingValue = (float)r.Value;
                    }
                }
                else if (r.ItemName.Contains("MinimumSpan"))
                {
                    minimumSpan = (float)r.Value;
                }
                else if (r.ItemName.Contains("Classification"))
                {
                    // Classification arrives as an int and is narrowed to short.
                    deviceVariableClassification = (short)(int)r.Value;
                }
            }
        }

        /// <summary>
        /// Returns the date, or null when no date item is returned or when Convert.ToDateTime
        /// throws ArgumentException. Tag and descriptor default to empty strings and have trailing
        /// spaces removed.
        /// </summary>
        public DateTime? GetTagDescriptorAndDate(out string tag, out string descriptor)
        {
            var data = ReadGroup(TagDescriptorDateGroup);
            DateTime? retDate = null;
            tag = "";
            descriptor = "";
            foreach (var r in data)
            {
                if (r.Value == null)
                {
                    throw new CommunicationException(CommunicationError.HostParseFailure, 13);
                }
                if (r.ItemName.Contains("tag"))
                {
                    // Only spaces are trimmed, and only from the end; leading spaces and other
                    // padding characters are kept.
                    tag = r.Value.ToString().TrimEnd(new[] { ' ' });
                }
                else if (r.ItemName.Contains("descriptor"))
                {
                    descriptor = r.Value.ToString().TrimEnd(new[] { ' ' });
                }
                else if (r.ItemName.Contains("date"))
                {
                    try
                    {
                        // The invariant culture makes string dates parse the same on every
                        // machine. Only ArgumentException is caught, so FormatException or
                        // InvalidCastException from the conversion still reach the caller.
                        retDate = Convert.ToDateTime(r.Value, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (ArgumentException)
                    {
                        // Exception due that Date is not defined
                    }
                }

            }
            return retDate;
        }

        /// <summary>
        /// Reads the seven intermediate flow values. Each output stays zero if its item is missing
        /// from the result, and each value must arrive as a boxed float.
        /// </summary>
        public void GetFlowIntermediateValues(out float gasExpansionFactor, out float reynoldsNumber, out float thermalExpansionEffects,
                                              out float density, out float dischargeCoefficient, out float viscosity, out float enthalpy)
        {
            var data = ReadGroup(FlowIntermediateGroup);
            gasExpansionFactor = reynoldsNumber = thermalExpansionEffects = density = dischargeCoefficient = viscosity = enthalpy = 0;
            foreach (var r in data)
            {
                if (r.Value == null)
                {
                    throw new CommunicationException(CommunicationError.HostParseFailure, 179);
                }
                if (r.ItemName.Contains("intDensity"))
                {
                    density = (float)r.Value;
                }
                else if (r.ItemName.Contains("intDischargeCoefficient"))
                {
                    dischargeCoefficient = (float)r.Value;
                }
                else if (r.ItemName.Contains("intEnthalpy"))
                {
                    enthalpy = (float)r.Value;
                }
                else if (r.ItemName.Contains("intGasExpansionFactor"))
                {
                    gasExpansionFactor = (float)r.Value;
                }
                else if (r.ItemName.Contains("intReynoldsNumber"))
                {
                    reynoldsNumber = (float)r.Value;
                }
                else if (r.ItemName.Contains("intThermalExpansionEffects"))
                {
                    thermalExpansionEffects = (float)r.Value;
                }
                else if (r.ItemName.Contains("intViscosity"))
                {
                    viscosity = (float)r.Value;
                }
            }
        }

        /// <summary>
        /// Reads the static construction data. The enum outputs start at fixed numeric codes, and
        /// the short outputs and status start at zero, so any item missing from the result leaves
        /// those starting values in place.
        /// </summary>
        public void GetStaticData(out FlangeTypeCode flangeType, out FlangeMaterialCode flangeMaterial, out ORingMaterialCode oRingMaterial,
                                  out DrainVentMaterialCode drainVentMaterial, out RemSealTypeCode remoteSealType, out RemSealFillFluidCode remoteSealFillFluid,
                                  out RemSealIsoMatCode remoteSealIsolatorMaterial, out short numberRemoteSeal, out short moduleFillFluid,
                                  out short moduleIsolatorMaterial, out short moduleType, out short dpSensorRange, out short spSensorRange,
                                  out short moduleConfigurationType, out PressCalibrationTypeCode dpSensorCalibrationType,
                                  out PressCalibrationTypeCode spSensorCalibrationType, out StatusOptions status)
        {
            var data = ReadGroup(StaticDataGroup);
            flangeType = (FlangeTypeCode)252;
            flangeMaterial = (FlangeMaterialCode)252;
            oRingMaterial = (ORingMaterialCode)251;
            drainVentMaterial = (DrainVentMaterialCode)251;
            remoteSealType = (RemSealTypeCode)251;
            remoteSealFillFluid = (RemSealFillFluidCode)251;
            remoteSealIsolatorMaterial = (RemSealIsoMatCode)251;
            numberRemoteSeal = 0;
            moduleFillFluid = 0;
            moduleIsolatorMaterial = 0;
            moduleType = 0;
            dpSensorRange = 0;
            spSensorRange = 0;
            moduleConfigurationType = 0;
            dpSensorCalibrationType = (PressCalibrationTypeCode)250;
            spSensorCalibrationType = (PressCalibrationTypeCode)250;
            status = 0;

            // Matching uses substrings in this order. Names such as "remSealFillFluidCode" and
            // "modFillFluidCode" do not contain one another, so each item reaches its own branch;
            // a renamed item would need the same check. Every value must arrive as a boxed int.
            foreach (var r in data)
            {
                if (r.Value == null)
                {
                    throw new CommunicationException(CommunicationError.HostParseFailure, 128);
                }
                if (r.ItemName.Contains("flangeTypeCode"))
                {
                    flangeType = (FlangeTypeCode)(int)r.Value;
                }
                else if (r.ItemName.Contains("flangeMatCode"))
                {
                    flangeMaterial = (FlangeMaterialCode)(int)r.Value;
                }
                else if (r.ItemName.Contains("oringMatCode"))
                {
                    oRingMaterial = (ORingMaterialCode)(int)r.Value;
                }
                else if (r.ItemName.Contains("drainVentMatCode"))
                {
                    drainVentMaterial = (DrainVentMaterialCode)(int)r.Value;
                }
                else if (r.ItemName.Contains("remSealTypeCode"))
                {
                    remoteSealType = (RemSealTypeCode)(int)r.Value;
                }
                else if (r.ItemName.Contains("remSealFillFluidCode"))
                {
                    remoteSealFillFluid = (RemSealFillFluidCode)(int)r.Value;
                }
                else if (r.ItemName.Contains("remSealIsoMatCode"))
                {
                    remoteSealIsolatorMaterial = (RemSealIsoMatCode)(int)r.Value;
                }
                else if (r.ItemName.Contains("numRemSealCode"))
                {
                    numberRemoteSeal = (short)(int)r.Value;
                }
                else if (r.ItemName.Contains("modFillFluidCode"))
                {
                    moduleFillFluid = (short)(int)r.Value;
                }
                else if (r.ItemName.Contains("modIsoMatCode"))
                {
                    moduleIsolatorMaterial = (short)(int)r.Value;
                }
                else if (r.ItemName.Contains("modTypeCode"))
                {
                    moduleType = (short)(int)r.Value;
                }
                else if (r.ItemName.Contains("dpSensorRangeCode"))
                {
                    dpSensorRange = (short)(int)r.Value;
                }
                else if (r.ItemName.Contains("spSensorRangeCode"))
                {
                    spSensorRange = (short)(int)r.Value;
                }
                else if (r.ItemName.Contains("modConfigTypeCode"))
                {
                    moduleConfigurationType = (short)(int)r.Value;
                }
                else if (r.ItemName.Contains("dpCalTypeCode"))
                {
                    dpSensorCalibrationType = (PressCalibrationTypeCode)(int)r.Value;
                }
                else if (r.ItemName.Contains("spCalTypeCode"))
                {
                    spSensorCalibrationType = (PressCalibrationTypeCode)(int)r.Value;
                }
                else if (r.ItemName.Contains("statusOptions"))
                {
                    status = (StatusOptions)(int)r.Value;
                }
            }
        }

        /// <summary>
        /// The OPC form of command 172. Outputs are zero when their item is missing from the
        /// result, and a null value throws with code 172.
        /// </summary>
        public void GetFixedProcessTemperatureInformation(out FixedTemperatureMode temperatureMode, out TemperatureUnit temperatureUnits, out float fixedTemperature)
        {
            // Each output stays zero if its item is missing; the mode and units must arrive as
            // boxed ints and the value as a boxed float.
            var data = ReadGroup(FixedProcessTemperatureGroup);
            temperatureMode = 0;
            temperatureUnits = 0;
            fixedTemperature = 0;
            foreach (var r in data)
            {
                if (r.Value == null)
                {
                    throw new CommunicationException(CommunicationError.HostParseFailure, 172);
                }
                if (r.ItemName.Contains("fixedPTMode"))
                {
                    temperatureMode = (FixedTemperatureMode)(int)r.Value;
                }
                else if (r.ItemName.Contains("fixedPTUnits"))
                {
                    temperatureUnits = (TemperatureUnit)(int)r.Value;
                }
                else if (r.ItemName.Contains("fixedPTValue"))
                {
                    fixedTemperature = (float)r.Value;
                }
            }
        }

        /// <summary>
        /// The OPC form of command 168. Outputs are zero when their item is missing from the
        /// result, and a null value throws with code 168.
        /// </summary>
        public void GetFlowOutputConfiguration(out FlowOutput flowOutput, out PressureUnit lowFlowCutoffUnits, out float lowFlowCutoffPoint)
        {
            // The "dpUnits" item fills the cutoff units, and "lowFlowCutoff" fills the cutoff
            // point.
            var data = ReadGroup(FlowOutputGroup);
            flowOutput = 0;
            lowFlowCutoffUnits = 0;
            lowFlowCutoffPoint = 0;
            foreach (var r in data)
            {
                if (r.Value == null)
                {
                    throw new CommunicationException(CommunicationError.HostParseFailure, 168);
                }
                if (r.ItemName.Contains("flowType"))
                {
                    flowOutput = (FlowOutput)(int)r.Value;
                }
                else if (r.ItemName.Contains("dpUnits"))
                {
                    lowFlowCutoffUnits = (PressureUnit)(int)r.Value;
                }
                else if (r.ItemName.Contains("lowFlowCutoff"))
                {
                    lowFlowCutoffPoint = (float)r.Value;
                }
            }
        }

        /// <summary>
        /// Reads the loop configuration group and returns the polling address and loop mode; both
        /// default to zero if their items are missing, and a null value throws.
        /// </summary>
        private void GetLoopConfiguration(out int polingAdress, out ModeSelect loopMode)
        {
            // These names must stay equal to the item names given to LoopModeGroup, because
            // matching is by substring of the item path.
            var names = new[]
                                      {
                                          "polling_address",
                                          "loop_current_mode"
                                      };
            var groupResult = ReadGroup(LoopModeGroup);

            polingAdress = 0;
            loopMode = 0;
            foreach (var r in groupResult)
            {
                if (r.Value == null)
                {
                    throw new CommunicationException(CommunicationError.HostParseFailure, 7);
                }
                if (r.ItemName.Contains(names[0]))
                {
                    polingAdress = (int) r.Value;
                }
                else if (r.ItemName.Contains(names[1]))
                {
                    loopMode = (ModeSelect) (int) r.Value;
                }
            }
        }

        /// <summary>
        /// Each access performs a fresh OPC read of the loop configuration; nothing is cached.
        /// </summary>
        public byte PollingAddress
        {
            get
            {
                int polingAdress;
                ModeSelect loopMode;
                GetLoopConfiguration(out polingAdress, out loopMode);
                // The int address is narrowed to byte, so only the low 8 bits survive; 258 would
                // come back as 2.
                return (byte)polingAdress;
            }
        }

        /// <summary>
        /// Both the getter and setter use item index 0, which relies on the group holding exactly
        /// the loop_current_mode item.
        /// </summary>
        public ModeSelect LoopCurrentSignalingState
        {
            get
            {
                // An empty result would make the index below throw instead of raising a
                // CommunicationException.
                var loopMode = ReadGroup(LoopCurrentSignalingStateGroup);

                if (loopMode[0].Value == null)
                {
                    throw new CommunicationException(CommunicationError.HostParseFailure, 7);
                }

                // This unboxes the value straight to ModeSelect, so the item must hold a boxed int
                // (or a ModeSelect).
                return (ModeSelect)loopMode[0].Value;
            }
            set
            {
                // The group is read from the property once, so the server handle and the Write
                // call refer to the same subscription, even if the property is accessed for the
                // first time here.
                var stateGroup = LoopCurrentSignalingStateGroup;
                var data =
                    new[]
                                              {
                                                  new ItemValue
                                                      {
                                                          ServerHandle =
                                                              stateGroup.Items[0].ServerHandle,
                                                          Value = (int) value
                                                      }
                                              };
                // Any failed or empty write result is turned into an exception, so the caller
                // never assumes a write succeeded that the server rejected.
                CheckWriteResult(stateGroup.Write(data));
            }
        }

        /// <summary>
        /// Treats an empty result array as a failure, and also any item whose result is not S_OK.
        /// Both cases throw a CommunicationException with no error code.
        /// </summary>
        private static void CheckWriteResult(Opc.IdentifiedResult[] result)
        {
            if (result.Length == 0)
            {
                throw new CommunicationException();
            }
            foreach (var idr in result)
            {
                if (idr.ResultID != Opc.ResultID.S_OK)
                {
                    throw new CommunicationException();
                }
            }
        }

        public StatusCodes DeviceStatus
        {
            get
            {                
                // The device status is read from its own single-item group on each access.
                var loopMode = ReadGroup(DeviceStatusGroup);

                if (loopMode[0].Value == null)
                {
                    throw new CommunicationException(CommunicationError.HostParseFailure, 0);
                }

                // The status must arrive as a boxed int; it is converted to StatusCodes without
                // checking the range.
                return (StatusCodes) (int) loopMode[0].Value;
            }
        }

        /// <summary>
        /// SuppressFinalize is called after cleanup, so the finalizer does not run again for an
        /// object already disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clears Cancel, then opens the default port only when not already connected; if already
        /// connected, nothing else happens.
        /// </summary>
        public void Connect()
        {
            Cancel = false;
            if (Emulation)
            {
                Connect(null);
                // Reached only if Connect(null) returned without throwing, which already set
                // emulation to false on success.
                emulation = false;
            }
        }

        /// <summary>
        /// Opens the port through the driver and maps the return code. Only HdrvSuccess leaves the
        /// object connected, and every other code throws InvalidOperationException.
        /// </summary>
        public void Connect(string hartPortName)
        {
            var ret = HartDriver.HartOpen(hartPortName);

            switch (ret)
            {
                case DeviceDriverApiReturnCodes.HdrvSuccess:
                    Logger.WriteInfo("hart_open", "Success");
                    emulation = false;
                    break;
                case DeviceDriverApiReturnCodes.HdrvAlreadyOpen:
                    Logger.WriteInfo("hart_close", "Warning: The port has already been opened.");
                    // If emulation is still true at this point, Disconnect only clears Cancel and
                    // does not call HartClose; the exception is thrown in either case.
                    Disconnect();
                    throw new InvalidOperationException("The port has already been opened.");
                default:
                    // The message includes the driver's return code so the failure can be traced
                    // in the log.
                    var logerr = "open error " + ret;
                    Logger.WriteInfo("hart_open", logerr);
                    throw new InvalidOperationException(logerr);
            }
        }

        /// <summary>
        /// Does nothing but clear Cancel when already disconnected. Otherwise it cancels every
        /// recorded subscription, resets the caches, closes the port and marks the object
        /// disconnected.
        /// </summary>
        public void Disconnect()
        {
            if (!Emulation)
            {
                Logger.WriteInfo("hart_close", "Closing the port");
                foreach (var subsc in connectedGroups)
                {
                    // Subscriptions are cancelled on the server before the list is cleared, so no
                    // server-side group outlives the connection.
                    HartDriver.OpcServer.CancelSubscription(subsc);
                }
                connectedGroups.Clear();
                // Setting every cache field to null makes the group properties build new
                // subscriptions after the next Connect, rather than reuse cancelled ones.
                apVariableInformationGroup = dpVariableInformationGroup = efVariableInformationGroup = flowVariableInformationGroup = null;
                gpVariableInformationGroup = ptVariableInformationGroup = stVariableInformationGroup = tfVariableInformationGroup = null;
                loopConfigurationGroup = loopCurrentSignalingStateGroup = tagDescrDateGroup = fixedProcessTemperatureGroup = null;
                flowIntermediateGroup = deviceStatusGroup = staticDataGroup = flowOutputGroup = null;
                // The port is closed only after all subscriptions are cancelled, because
                // cancelling them goes through the driver's OPC server.
                HartDriver.HartClose();
                emulation = true;
            }
            // Cancel is cleared on every call, whether or not a connection was open.
            Cancel = false;
        }

        /// <summary>
        /// Reads every item of the group in one synchronous call. The results come back as an array
        /// exposed as IList, and the getters expect them in the order the items were added.
        /// </summary>
        private static IList<ItemValueResult> ReadGroup(Subscription opcGroup)
        {
            Logger.WriteInfo("ReadGroup", "begin");
            try
            {
                return opcGroup.Read(opcGroup.Items);
            }
            catch (Exception e)
            {
                // Only the exception type is logged. The original exception is not passed to the
                // CommunicationException, so its message and stack trace are not kept.
                Logger.WriteInfo("ReadGroup", "Exception " + e.GetType() );
                throw new CommunicationException();
            }
        }

        #endregion
    }
}
