using System;
using System.IO.Ports;
using System.Linq;
using System.Timers;
using System.Globalization;

using Velledex.EA.Entities;
using Velledex.EA.HartProtocol;

namespace Velledex.EA.Communication {
	/// <summary>
	/// Hart implementation for SMV 3051
	/// </summary>
	public partial class Smv3051HartDeviceLogic : IDisposable {
		private readonly int EAVersionLength = 8;

		/// <summary>
		/// Taken around the reads of dynamic values and the configuration change counter, so those
		/// requests do not interleave with each other on the link.
		/// </summary>
		private readonly object dynamicLock = new object();

		// used for establishing communication and passing calls to the lower levels
		private IHart3051Smv hart3051 = null;
		
		// used to track the communication status
		private volatile ConnectionStatus connectionStatus = ConnectionStatus.NotConnected;

		// used to store all of the variable assignemnts
		private readonly VariableAssignmentsCollection varAssign;

		// used to store the units of the device
		private DeviceUnits deviceUnits = null;

		// used to store the pv transfer function
		private XTransferFunction pvTransfer;

		// used to store the pv ranges
		private RangeValues pvRangeValues = null;

		// used to store the write protect code
		private SwitchState writeProtectCode;

		// used to store the analog alarm direction
		private AlarmDirectionCode ad;

		// used to store the units code
		private UnitsCode pvUnits = new UnitsCode();

		// used for communications
		private DeviceSettings set = null;

		// used to store the burst configuration
		private BurstConfiguration burstConfig = null;

		// used for static data
		private DeviceStaticData mat = null;

		// used to store the row versions
		private string deviceFlowRepositoryVersion;
		private string deviceEaVersion;
		
		// used for tracking the port number
		private int portNumber;

		// boolean indicating whether the device is the primary master or not
		private bool primaryMaster;

		// used for device progress updates
		private volatile int progressPercent;

		// used for communication errors
		private readonly ErrorCollection errors = null;

		// used to track whether the instance has been disposed
		private bool disposed;

		#region Ctors
		/// <summary>
		///   The default constructor that initializes the instance
		/// </summary>
		public Smv3051HartDeviceLogic() {
			InitializeComponent(); // visual studio required method

			varAssign = new VariableAssignmentsCollection(this); // primitive types are all intialized to default values
			// Starts at -1, outside the 0 to 100 range described on ProgressPercent. The setter
			// stores any value without checking it.
			this.progressPercent = -1;
			this.errors = new ErrorCollection();
		}
		#endregion

		#region Communication Settings
		/// <summary>
		///   The port number used when using the Hart 110 modem.
		/// </summary>
		public int PortNumber {
			get {
				return this.portNumber;
			}

			set {
				// The port is forwarded only on a change, so a freshly created Hart object is not
				// configured by this setter; Connect calls SetPortNumber directly for that.
				if (this.PortNumber != value) {
					this.SetPortNumber(value);
				}
			}
		}
		/// <summary>
		///   Whether or not this device is to use as a primary master.
		/// </summary>
		public bool PrimaryMaster {
			get {
				return primaryMaster;
			}

			set {
				// The value is stored even without a connection. Connect copies it into each new
				// Hart object.
				if (this.hart3051 != null) {
					this.hart3051.PrimaryMaster = value;
				}
				primaryMaster = value;
			}
		}
		#endregion

		#region Device Information
		/// <summary>
		///   The type of the connected device
		/// </summary>
		public DeviceTypeCode DeviceType {
			get {
				return this.hart3051.DeviceType;
			}
		}

		/// <summary>
		///   The current connection status
		/// </summary>
		public ConnectionStatus Connection {
			get {
				return this.connectionStatus;
			}
		}

		/// <summary>
		///   The message of the device
		/// </summary>
		public string Message {
			get {
				return this.hart3051.Message;
			}

			set {
				// The argument is checked before the connection, so a null is rejected even when
				// disconnected.
				if (value == null) {
					throw new ArgumentNullException("value");
				}

				this.CheckConnected();
				this.hart3051.Message = value;
			}
		}

		/// <summary>
		///   The tag, descriptor and date of the device
		/// </summary>
		public HartInformationDto CommonHartInformation {
			get {
				string tag, descriptor;
				// The date comes back nullable, so the returned DTO may carry no date.
				DateTime? date = this.hart3051.GetTagDescriptorAndDate(out tag, out descriptor);
				return new HartInformationDto(tag, descriptor, date);
			}

			set {
				// A missing date is rejected as well as a null value. A DTO read back from the
				// device with no date cannot be written back unchanged.
				if (value == null || !value.Date.HasValue) {
					throw new ArgumentNullException("value");
				}

				this.CheckConnected();
				this.hart3051.SetTagDescriptorAndDate(value.Tag, value.Descriptor, value.Date.Value);
			}
		}

		/// <summary>
		///   The variable assignments, either read from the transmitter, or written to it if
		///   connected.
		/// </summary>
		public VariableAssignmentsCollection VariableAssignments {
			get {
				if (this.hart3051 != null) {
					DeviceVariableCode[] tempVars = this.hart3051.GetDynamicVariableAssignments();

					// we want to modify the variable storage only, not what is held in the device logic class.
					//  This is necessary to prevent unintentionally writing to the transmitter.
					varAssign.UpdateDevice = false;
					// The loop runs over the device's array length. varAssign must accept an index
					// for every entry the device returns.
					for (int i = 0; i < tempVars.Length; ++i) {
						varAssign[i] = tempVars[i];
					}
					varAssign.UpdateDevice = true;
				}
				return varAssign;
			}

			set {
				this.SetVariableAssignments(value);
			}
		}
		/// <summary>
		///   The ranges of the PV
		/// </summary>
		public RangeValues PrimaryVariableRanges {
			get {
				this.pvRangeValues = null; // to force a device read
				// Without a connection ReadDeviceInformation does nothing, so this getter returns
				// null.
				this.ReadDeviceInformation();
				return this.pvRangeValues;
			}

			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}

				// The device is written before the cached copy is touched. If the write throws,
				// pvRangeValues keeps its previous values.
				if (this.hart3051 != null) {
					this.CheckConnected();
					// The device call takes the maximum before the minimum. The RangeValues
					// constructor below takes the minimum first.
					this.hart3051.SetPrimaryVariableRangeValues(value.Units, value.MaximumValue, value.MinimumValue);
				}
				if (this.pvRangeValues == null) {
					this.pvRangeValues = new RangeValues(value.Units, value.MinimumValue, value.MaximumValue);
				} else {
					// Logic is cleared before the fields change and restored afterwards. This
					// follows the same detach pattern the settings objects use to update local
					// state without sending it again.
					this.pvRangeValues.Logic = null;
					this.pvRangeValues.MaximumValue = value.MaximumValue;
					this.pvRangeValues.MinimumValue = value.MinimumValue;
				}

				this.pvRangeValues.Logic = this;
			}
		}
		/// <summary>
		///   The state of the transmitter's write protect switch
		/// </summary>
		public SwitchState WriteProtect {
			get {
				// ReadDeviceInformation goes to the device only when the PV cache is empty. This
				// value is therefore the one captured at the last full read, not a fresh switch
				// reading. ResetDeviceInformation or the PrimaryVariableRanges getter forces a
				// refresh.
				this.ReadDeviceInformation();
				return this.writeProtectCode;
			}
		}

		/// <summary>
		///   The PV Alarm Direction
		/// </summary>
		public AlarmDirectionCode AnalogAlarmDirection {
			get {
				// Like WriteProtect, this is refreshed only when the PV cache has been cleared.
				this.ReadDeviceInformation();
				return this.ad;
			}
		}

		/// <summary>
		///   The calculation of the flow output
		/// </summary>
 		public FlowOutputConfigurationDto FlowOutputConfiguration {
			get {
				FlowOutput flowOut;
				float flowCutOff;
				PressureUnit pressUnit;
				// The device call returns the pressure unit before the cutoff, while the DTO
				// constructor takes the cutoff before the unit.
				this.hart3051.GetFlowOutputConfiguration(out flowOut, out pressUnit, out flowCutOff);

				return new FlowOutputConfigurationDto( flowOut, flowCutOff, pressUnit);
			}
		}

		/// <summary>
		///   The differential pressure damping value in seconds
		/// </summary>
		public float DifferentialPressureDampingValue {
			get {
				// GetDampingValue's Value is the damping time in seconds, as read from the device
				// variable's information.
				return this.GetDampingValue(DeviceVariableCode.DifferentialPressure).Value;
			}

			set {
				this.CheckConnected();
				this.hart3051.SetDeviceVariableDampingValue(DeviceVariableCode.DifferentialPressure, value);
			}
		}
		/// <summary>
		///   The static pressure damping value in seconds
		/// </summary>
		public float StaticPressureDampingValue {
			get {
				return this.GetDampingValue(DeviceVariableCode.AbsolutePressure).Value;
			}

			set {
				this.CheckConnected();
				this.hart3051.SetDeviceVariableDampingValue(DeviceVariableCode.AbsolutePressure, value);
			}
		}
		/// <summary>
		///   The temperature damping value in seconds
		/// </summary>
		public float TemperatureDampingValue {
			get {
				return this.GetDampingValue(DeviceVariableCode.ProcessTemperature).Value;
			}

			set {
				this.CheckConnected();
				this.hart3051.SetDeviceVariableDampingValue(DeviceVariableCode.ProcessTemperature, value);
			}
		}
		/// <summary>
		///   The flow damping value in seconds
		/// </summary>
		public float FlowDampingValue {
			get {
				return this.GetDampingValue(DeviceVariableCode.FlowRate).Value;
			}

			set {
				this.CheckConnected();
				this.hart3051.SetDeviceVariableDampingValue(DeviceVariableCode.FlowRate, value);
			}
		}
		/// <summary>
		///   The energy rate damping leve in seconds
		/// </summary>
		public float EnergyRateDampingValue {
			get {
				return this.GetDampingValue(DeviceVariableCode.EnergyRate).Value;
			}

			set {
				this.CheckConnected();
				this.hart3051.SetDeviceVariableDampingValue(DeviceVariableCode.EnergyRate, value);
			}
		}

		/// <summary>
		///   The temperature assignment for flow calculations.
		/// </summary>
		public TemperatureInformationDto FixedProcessTemperatureMode {
			get {
				FixedTemperatureMode mode; TemperatureUnit unit; float val;
				this.hart3051.GetFixedProcessTemperatureInformation(out mode, out unit, out val);
				return new TemperatureInformationDto(mode, val, unit);
			}

			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}

				this.hart3051.SetFixedProcessTemperatureMode(
					value.Mode,
					value.Unit,
					value.Value);

				// The device reports a warning without throwing. The warning is appended to
				// Errors, so callers have to inspect that collection to see it.
				if (this.hart3051.WarningCode != CommunicationWarning.NoErrors) {
					this.errors.Add(new CommunicationException(this.hart3051.WarningCode,
							   this.hart3051.LastCommand));
				}
			}
		}
		#endregion

		#region Calendar Van Dusen
		/// <summary>
		///   The Calendar Van Dusen Constants of the device
		/// </summary>
		public VanDusenConstantsDto CallendarVanDusenConstants {
			get {
				float A, B, C, ITS_90;
				this.hart3051.GetCallendarVanDusenConstants(out A, out B, out C, out ITS_90);
				return new VanDusenConstantsDto(A, B, C, ITS_90);
			}

			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}

				this.hart3051.SetCallendarVanDusenConstants(value.A, value.B, value.C, value.R0);
				if (this.hart3051.WarningCode != CommunicationWarning.NoErrors) {
					this.Errors.Add(new CommunicationException(this.hart3051.WarningCode,
							   this.hart3051.LastCommand));
				}
			}
		}
		#endregion

		#region Lcd Assignments
		/// <summary>
		///   Allows the user to set the LCD data that the LCD will display.
		///   Note, this is a bit flag, the user can combine any ReadInfoScreen() in order
		///   to build their desired screens.
		/// </summary>
		public UserSelectableScreens LcdAssignments {
			get {
				return this.GetLcdAssignments();
			}

			set {
				// allow the exception to be thrown if the values in value
				//   are not valid
				this.hart3051.LcdCodes = value;
			}
		}
		#endregion

		#region General Device Data
		/// <summary>
		///   The long tag of the device
		/// </summary>
		public string LongTag {
			get {
				return this.hart3051.LongTag;
			}

			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}

				this.CheckConnected();
				this.hart3051.LongTag = value;
			}
		}
		/// <summary>
		///   The universal revision of the transmitter
		/// </summary>
		public int UniversalRevision {
			get {
				return this.hart3051.UniversalRevisionNumber;
			}
		}
		/// <summary>
		///   The device revision
		/// </summary>
		public int DeviceRevision {
			get {
				return this.hart3051.TransmitterRevision;
			}
		}
		/// <summary>
		///   The software revision
		/// </summary>
		public int SoftwareRevision {
			get {
				return this.hart3051.SoftwareRevision;
			}
		}
		/// <summary>
		///   The hardware revision
		/// </summary>
		public int HardwareRevision {
			get {
				return this.hart3051.HardwareRevision;
			}
		}
		/// <summary>
		///   The manufacturer's code for the transmitter
		/// </summary>
		public int ManufacturersCode {
			get {
				return this.hart3051.ManufacturersCode;
			}
		}
		/// <summary>
		///   The device number
		/// </summary>
		public int DeviceNumber {
			get {
				return this.hart3051.DeviceIdentificationNumber;
			}

			private set {
				this.CheckConnected();
				this.hart3051.SetDeviceNumber(value);
			}
		}
		/// <summary>
		///   The final assembly number
		/// </summary>
		public int AssemblyNumber {
			get {
				return this.hart3051.FinalAssemblyNumber;
			}

			set {
				this.CheckConnected();
				this.hart3051.FinalAssemblyNumber = value;
			}
		}
		#endregion

		#region Alarm and Saturation
		/// <summary>
		///   Alarm and Saturation Values
		/// </summary>
		public AlarmSaturationLevelsDto AlarmSaturationLevels {
			get {
				float HighAlarm, LowAlarm, HighSaturation, LowSaturation;
				// Each call takes the four levels in its own order. The device read yields
				// HighAlarm, HighSaturation, LowAlarm, LowSaturation. The DTO constructor takes
				// HighSaturation, HighAlarm, LowSaturation, LowAlarm. The device write takes
				// HighAlarm, LowAlarm, HighSaturation, LowSaturation.
				this.hart3051.GetAlarmAndSaturationLevels(out HighAlarm, out HighSaturation, out LowAlarm, out LowSaturation);
				return new AlarmSaturationLevelsDto(HighSaturation, HighAlarm, LowSaturation, LowAlarm);
			}

			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}

				this.CheckConnected();
				this.hart3051.SetAlarmAndSaturationLevels(
					value.HighAlarm,
					value.LowAlarm,
					value.HighSaturation,
					value.LowSaturation
				);
			}
		}
		#endregion

		#region Communication Settings
		/// <summary>
		///   Device communication settings
		/// </summary>
		public DeviceSettings CommunicationSettings {
			get {
				if (this.hart3051 != null) {
					// temporarily orphan the DeviceSettings from this physical device
					this.set.SetHart(null);

					// set the new values
					this.set.PollingAddress = hart3051.PollingAddress;
					this.set.LoopCurrentMode = hart3051.LoopCurrentSignalingState;

					// reassociate the logic
					this.set.SetHart(this.hart3051);
				}

				return this.set;
			}

			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}

				if (this.hart3051 != null) { // only when we are connected do we need to send the data
					this.CheckConnected();
					// Polling address and loop current mode are sent together in one call.
					this.hart3051.SetPollingAddress(value.PollingAddress, value.LoopCurrentMode);
				}

				// temporarily orphan our Logic from our DeviceSettings
				this.set.SetHart(null);

				// set the new values
				this.set.PollingAddress = value.PollingAddress;
				this.set.LoopCurrentMode = value.LoopCurrentMode;

				// reassociate the logic
				this.set.SetHart(this.hart3051);
			}
		}
		#endregion

		// burst mode related
		#region
		/// <summary>
		///   Burst Mode switch state
		/// </summary>
		public bool BurstMode {
			get {
				return this.hart3051.BurstMode;
			}

			set {
				this.CheckConnected();
				this.hart3051.BurstMode = value;
			}
		}
		/// <summary>
		///   The variables that make up the burst configuration of the device
		/// </summary>
		public BurstConfiguration BurstModeConfiguration {
			get {
				if (this.hart3051 != null) {
					ModeSelect selectMode;
					BurstCommandNumber commandNumber;
					DeviceVariableCode[] deviceVariables = new DeviceVariableCode[4];

					this.hart3051.GetBurstModeConfiguration(out selectMode, out commandNumber, deviceVariables);

					this.burstConfig.SetHart(null); // orphan the object while we set the data

					// A fresh collection is installed on every read, so no slot from an earlier
					// configuration survives.
					this.burstConfig.SetBurstVariableSlots(new DeviceVariableCollection());
					for (int i = 0; i < deviceVariables.Length; ++i) {
						this.burstConfig.BurstVariableSlots[i] = deviceVariables[i];
					}
					this.burstConfig.BurstModeCommand = commandNumber;

					this.burstConfig.SetHart(this.hart3051);
				}

				return this.burstConfig;
			}

			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}

				if (this.hart3051 != null) { // only send out the data if we are physically connected
					// The command number is sent before the slot variables. If either send throws,
					// the cached burstConfig below keeps its old values.
					this.SetBurstModeCommandNumber(value.BurstModeCommand);

					// The device takes exactly four burst slots. CopyTo throws if the collection
					// holds more than four. Any slot not filled stays at the default
					// DeviceVariableCode value.
					DeviceVariableCode[] variables = new DeviceVariableCode[4];
					value.BurstVariableSlots.CopyTo(variables, 0);

					this.SetBurstDeviceVariables(variables);
				}

				this.burstConfig.SetHart(null); // orphan the object while we set the data
				this.burstConfig.BurstModeCommand = value.BurstModeCommand;
				this.burstConfig.SetBurstVariableSlots(value.BurstVariableSlots);
				this.burstConfig.SetHart(this.hart3051);
			}
		}
		#endregion

		#region Static Data
		/// <summary>
		///   The static data of the SMV 3051
		/// </summary>
		public DeviceStaticData StaticData {
			get {
				if (this.hart3051 != null) {
					FlangeTypeCode connectorType; FlangeMaterialCode connectorMaterial; ORingMaterialCode oringMaterial; DrainVentMaterialCode drainVentMaterial;
					RemSealTypeCode remSealType; RemSealFillFluidCode fillFluidCode; RemSealIsoMatCode isoMat; short sealNumber;
					StatusOptions statusOptions;
					// Several outputs go straight into fields of mat. Out arguments write the
					// fields without running any property setter, so these can be filled before
					// the object is detached. The remaining values go through properties and must
					// wait for SetHart(null).
					this.hart3051.GetStaticData(
						out connectorType,
						out connectorMaterial,
						out oringMaterial,
						out drainVentMaterial,
						out remSealType,
						out fillFluidCode,
						out isoMat,
						out sealNumber,
						out this.mat.ModuleFluid,
						out this.mat.IsolatorMaterial,
						out this.mat.ModuleType,
						out this.mat.DpSensorRange,
						out this.mat.SpSensorRange,
						out this.mat.ModuleConfigurationType,
						out this.mat.DpCalType,
						out this.mat.SpCalType,
						out statusOptions
					);

					this.mat.SetHart(null);

					// build the new static data structure
					this.mat.DiaphragmMaterial = isoMat;
					this.mat.DrainVentMaterial = drainVentMaterial;
					this.mat.ORingMaterial = oringMaterial;
					this.mat.ProcessConnector = connectorType;
					this.mat.ProcessConnectorMaterial = connectorMaterial;
					this.mat.RemoteSealFillFluid = fillFluidCode;
					this.mat.RemoteSealNumber = sealNumber;
					this.mat.RemoteSealType = remSealType;
					this.mat.StatusOptions = statusOptions;
					this.mat.SetHart(this.hart3051);
				}

				return this.mat;
			}

			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}

				if (this.hart3051 != null) {
					// we have to send the set 1, which contains the CRC!
					this.SetStaticDataSet1(value.ProcessConnector, value.ProcessConnectorMaterial, value.ORingMaterial);
					// Set 2 is sent only after set 1 returns. A throw from set 1 stops set 2 and
					// leaves mat unchanged.
					this.SetStaticDataSet2(
						value.DrainVentMaterial,
						value.RemoteSealType,
						value.RemoteSealFillFluid,
						value.DiaphragmMaterial,
						value.RemoteSealNumber
					);
				}

				// orphan the object so we can set the data without sending the message
				this.mat.SetHart(null);

				// build the new static data structure
				this.mat.DiaphragmMaterial = value.DiaphragmMaterial;
				this.mat.DrainVentMaterial = value.DrainVentMaterial;
				this.mat.ORingMaterial = value.ORingMaterial;
				this.mat.ProcessConnector = value.ProcessConnector;
				this.mat.ProcessConnectorMaterial = value.ProcessConnectorMaterial;
				this.mat.RemoteSealFillFluid = value.RemoteSealFillFluid;
				this.mat.RemoteSealNumber = value.RemoteSealNumber;
				this.mat.RemoteSealType = value.RemoteSealType;
				this.mat.SetHart(this.hart3051);

				// write only fields
				this.mat.DpCalibrationTypeCode = value.DpCalibrationTypeCode;
				this.mat.SpCalTypeCode = value.SpCalTypeCode;
			}
		}
		#endregion

		#region Static Pressure Reference
		/// <summary>
		///   The atmosphreic pressure used for subtraction when calculating measurements.  This is
		///   relevant only to 3051 SMV models.
		/// </summary>
		public DeviceVariableDto AtmosphericPressure {
			get {
				UnitsCode temp = new UnitsCode();
				// Arguments are evaluated left to right. The device call therefore fills
				// temp.PressureUnits before temp itself is passed to the DTO.
				return new DeviceVariableDto(this.hart3051.GetAtmosphericPressureConfigurationValue(out temp.PressureUnits), temp);
			}

			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}

				this.CheckConnected();
				this.hart3051.SetAtmosphericPressureConfigurationValue(value.Unit.PressureUnits, value.Value);
			}
		}
		#endregion

		#region Flow Configuration Information
		/// <summary>
		///   The flow configuration information (primary element type and flow scale factor) of the transmitter
		/// </summary>
		public FlowConfigurationInformationDto FlowConfigurationInformation {
			get {
				int primaryElementType;
				float flowScaleFactorCoefficient;
				this.hart3051.GetFlowConfigurationInformation(out primaryElementType, out flowScaleFactorCoefficient);
				if (this.hart3051.WarningCode != CommunicationWarning.NoErrors) {
					this.errors.Add(new CommunicationException(this.hart3051.WarningCode,
							   this.hart3051.LastCommand));
				}
				return new FlowConfigurationInformationDto(primaryElementType, flowScaleFactorCoefficient);
			}
		}
		#endregion

		#region Flow Configuration Data
		/// <summary>
		///   The flow configuration data of the transmitter.
		/// </summary>
		public FlowConfigData FlowConfigurationData {
			get {
				return new FlowConfigData(this.hart3051);
			}

			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}

				this.hart3051.SetFlowConfigurationData(
					value.SpSensorRequired,
					value.EnergyFlowAllowed,
					value.MassFlowUpperSensorLimit,
					value.VolumeFlowUpperSensorLimit,
					value.EnergyFlowUpperSensorLimit,
					value.ReferenceDensity,
					value.NominalAbsolutePressure,
					value.FlowMinimumRangeSpan,
					value.EnergyFlowMinimumRangeSpan
				);
			}
		}
		#endregion

		// get the string associated with the flow primary element
		public string PrimaryElementString {
			get {
				return this.hart3051.FlowPrimaryElementString;
			}
		}

		#region Ivars
		/// <summary>
		///   The Hart implementation
		/// </summary>
		internal IHart3051Smv Hart {
			get {
				return hart3051;
			}
		}

		/// <summary>
		///   The units of the primary variable
		/// </summary>
		public UnitsCode PrimaryVariableUnits {
			get {
				// A unit code of 0 marks the PV data as not yet read. ResetDeviceInformation sets
				// it back to 0.
				if (pvUnits.Unit == 0) {
					this.ReadDeviceInformation();
				}
				return pvUnits;
			}

			set {
				this.CheckConnected();

				// The device is written first. pvUnits and deviceUnits are updated only after that
				// succeeds, with deviceUnits detached so the per-variable unit is not sent a
				// second time.
				this.hart3051.SetPrimaryVariableUnits(value);
				pvUnits.Unit = value.Unit;
				deviceUnits.SetLogic(null);

				// Slot 0 of the assignments decides which device variable's unit mirrors the new
				// PV unit. varAssign is the cached copy, current only as of the last
				// VariableAssignments read or write. Codes not listed here leave deviceUnits
				// untouched.
				switch (varAssign[0]) {
					case DeviceVariableCode.AbsolutePressure: // Pressure
						this.deviceUnits.AbsolutePressureUnits = value.PressureUnits;
						break;

					case DeviceVariableCode.DifferentialPressure: // Differential Pressure
						this.deviceUnits.DifferentialPressureUnits = value.PressureUnits;
						break;

					case DeviceVariableCode.EnergyRate: // Energy Flow
						this.deviceUnits.EnergyRateUnits = value.EnergyFlowUnits;
						break;

					case DeviceVariableCode.FlowRate: // Mass Flow
						this.deviceUnits.FlowRateUnits = value.MassFlowUnits;
						break;

					case DeviceVariableCode.GaugePressure: // Gauge Pressure
						this.deviceUnits.GaugePressureUnits = value.PressureUnits;
						break;

					case DeviceVariableCode.ProcessTemperature: // Process Temperature
						this.deviceUnits.ProcessTemperatureUnits = value.TemperatureUnits;
						break;

					case DeviceVariableCode.SensorTemperature: // Sensor Temperature
						this.deviceUnits.SensorTemperatureUnits = value.TemperatureUnits;
						break;
				}

				deviceUnits.SetLogic(this);
			}
		}

		/// <summary>
		///   0 for no additional communication in progress, 1 through 100
		///   for percent read or write completion
		/// </summary>
		public int ProgressPercent {
			get {
				return progressPercent;
			}

			set {
				progressPercent = value;
			}
		}

		/// <summary>
		///   The errors that have been generated
		/// </summary>
		public ErrorCollection Errors {
			get {
				return this.errors;
			}
		}

		/// <summary>
		///   The Device Status
		/// </summary>
		public StatusCodes DeviceStatus {
			get {
				// NoStatus is the answer whenever there is no Hart object. No connection check is
				// thrown.
				if (this.hart3051 == null) {
					return StatusCodes.NoStatus;
				} else {
					return this.hart3051.DeviceStatus;
				}
			}
		}

		/// <summary>
		///   The unique identifier that changes whenever the device's configuration 
		///   changes.  Since this is a 16-bit number, it may wrap.
		/// </summary>
		public int ConfigurationChangeCounter {
			get {
				lock (dynamicLock) {
					return this.hart3051.UniqueIdentifier;
				}
			}
		}

		/// <summary>
		///   The units code of the device variable mapped to the primary variable.
		///   If the units cannot be determined, then 251
		/// </summary>
		public static byte UserPrimaryVariableUnits {
			get {
				// verify that all of the required data members are present
				if (Device3051SMV.Instance.PvUnit != null) {
					// A DeviceProperty<int> counts as read only when its value is nonzero. Any
					// other property counts as read when its value object is not null.
					bool isOK = false;

					if (Device3051SMV.Instance.PvUnit is DeviceProperty<int>) {
						isOK = ((DeviceProperty<int>)Device3051SMV.Instance.PvUnit).Value != 0;
					} else {
						isOK = Device3051SMV.Instance.PvUnit.ValueAsObject != null;
					}
					// Variable codes not listed in the switch fall through to the 251 result.
					if (isOK) {
						// by virtue of the above if statement, we are assured that the PvUnits have been retrieved
						switch (Device3051SMV.Instance.VarMapPrimary.Value) {
							case DeviceVariableCode.AbsolutePressure: // Pressure
								return (byte)Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value.Value;

							case DeviceVariableCode.DifferentialPressure: // Differential Pressure
								return (byte)Device3051SMV.Instance.DiffPressUnitCode.Value.Value;

							case DeviceVariableCode.EnergyRate: // Energy Flow
								return (byte)Device3051SMV.Instance.EnergyRateUnitCode.Value.Value;

							case DeviceVariableCode.FlowRate: // Mass Flow
								return (byte)Device3051SMV.Instance.FlowRateUnitCode.Value;

							case DeviceVariableCode.GaugePressure: // Gauge Pressure
								return (byte)Device3051SMV.Instance.StaticPressGageUnitCode.Value.Value;

							case DeviceVariableCode.ProcessTemperature: // Process Temperature
								return (byte)Device3051SMV.Instance.ProcessTempUnitCode.Value.Value;

							case DeviceVariableCode.SensorTemperature: // Sensor Temperature
								return (byte)Device3051SMV.Instance.ModuleTempUnitCode.Value.Value;

							case DeviceVariableCode.TotalFlow: // Totalizer
								return (byte)Device3051SMV.Instance.TotalizerUnitCode.Value;
						}
					}
				}
				// We failed somewhere
				return 251;
			}
		}

		public string FlowRepositoryVersion {
			get {
				return this.deviceFlowRepositoryVersion;
			}
		}

		public string DeviceEaVersion {
			get {
				return this.deviceEaVersion;
			}
		}

		#endregion

		#region Public Implementation
		/// <summary>
		///   Reads the LCD screens that are currently configured in the LCD of the device
		/// </summary>
		private UserSelectableScreens GetLcdAssignments()
		{
			return this.hart3051.LcdCodes;
		}

		#region IDisposable Members
		/// <summary>
		///   Implements the Dispose method of the IDisposable interface
		/// </summary>
		public void Dispose() {
			// Dispose of the resources
			Dispose(true);

			// tell the garbage collector to not finalize this object
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Destructor
		/// <summary>
		///   Finalizer
		/// </summary>
		~Smv3051HartDeviceLogic() {
			// The finalizer passes false, so only unmanaged cleanup should happen on this path.
			Dispose(false);
		}
		#endregion
		#endregion
		#region Non-Public Implementation
		/// <summary>
		///   Checks to see if the connection is alive, and throws if it is not.
		/// </summary>
		/// <exception cref="CommunicationException">Generated when not connected</exception>
		internal void CheckConnected() {
			// Only hart3051 is tested; connectionStatus is not consulted.
			if (this.hart3051 == null) {
				// indicate an error
				throw new CommunicationException((CommunicationError.UnrecoverableError | CommunicationError.NoConnection), 0);
			}
		}
		#endregion

		#region Service
		#region Connection Handling
		/// <summary>
		///   Connect or disconnect based upon the status.
		/// </summary>
		/// <param name="status">NotConnected, HartModem (PollingAddress) or OpcServer (Online).</param>
		/// <param name="connectionString">The connection string.  Required for an opc connection.</param>
		/// <param name="serverName">The name of the server.  Required for an opc connection.</param>
		/// <exception cref="ArgumentOutOfRangeException">Generated when the status is not valid.</exception>
		/// <exception cref="CommunicationException">
		///   Generated when communication fails to establish for a specific medium.
		/// </exception>
		public void Connect(ConnectionStatus status, string connectionString = null, string serverName = null) {
			// Disconnect any previous connections and take care when disconnecting and connecting
			//  to the same status
			if(status != this.Connection) {
				if(status == ConnectionStatus.NotConnected) { // asked to disconnect
					this.Disconnect();
				} else {
					// everything else requires a clean transition, so reset all data
					this.ResetDeviceInformation();
					// Every non-disconnect transition passes through ResetDeviceInformation first.
					// An unrecognized status still clears the cached PV data before
					// ArgumentOutOfRangeException is thrown.
					if(status == ConnectionStatus.HartModem || status == ConnectionStatus.PollingAddress) { // asked to connect in hart mode
						// get the polling address so that we can set the new value for the polling address after
						//  connecting as a new transmitter
						byte pollingAddress = this.CommunicationSettings.PollingAddress;

						// release any connection that is still open
						this.Disconnect();

						// construct a new Hart 3051
						this.hart3051 = new Hart3051();

						// set the port number in the new Hart object
						this.SetPortNumber(this.PortNumber);

						// set primary / secondary in the new Hart object
						this.hart3051.PrimaryMaster = this.PrimaryMaster;
						this.hart3051.PollingAddress = pollingAddress;

						// perform the hart connection process
						if(!this.PerformHartConnection()) {
							// The failed object is disposed and cleared before throwing, so later
							// calls see no connection through CheckConnected.
							this.hart3051.Dispose();
							this.hart3051 = null;
							throw new CommunicationException((CommunicationError.UnrecoverableError | CommunicationError.NoConnection), 0);
						}

						// update the port number
						try {
							// Drops the first four characters of the port name and parses the rest
							// as an invariant-culture integer. For example, four leading
							// characters followed by "12" give 12. If the remainder is not a
							// number or does not fit in an int, portNumber keeps the value it had
							// before connecting.
							this.portNumber = Convert.ToInt32(this.hart3051.PortName.Remove(0, 4), CultureInfo.InvariantCulture);
						} catch(FormatException) {
						} catch(OverflowException) { }

						// update the internals
						if(this.hart3051.DeviceType == DeviceTypeCode.SmartForceVortex
							|| this.hart3051.DeviceType == DeviceTypeCode.SmartVortex) {

							// update the internal data
							this.UpdateHart();
							// After UpdateHart, any existing range object is pointed back at this
							// instance.
							if(this.pvRangeValues != null) {
								this.pvRangeValues.Logic = this;
							}
						}

					} else if(status == ConnectionStatus.OpcServer || status == ConnectionStatus.Online) { // asked to connect in Opc mode

						// release any connection that is still open
						this.Disconnect();

						// construct a new OPC 3051
						this.hart3051 = new OpcHart3051(connectionString);

						// connect according to the server
						try {
							// Both failure types from the server become the same NoConnection
							// error, after the object is disposed.
							this.hart3051.Connect(serverName);
						} catch(CommunicationException) {
							this.hart3051.Dispose();
							this.hart3051 = null;
							throw new CommunicationException((CommunicationError.UnrecoverableError | CommunicationError.NoConnection), 0);
						} catch(InvalidOperationException) {
							this.hart3051.Dispose();
							this.hart3051 = null;
							throw new CommunicationException((CommunicationError.UnrecoverableError | CommunicationError.NoConnection), 0);
						}
					} else { // unkown asked for mode
						throw new ArgumentOutOfRangeException("status");
					}

					// Set the connection status
					connectionStatus = status;
				}
			}
		}
		/// <summary>
		///   Disconnects from the communication medium
		/// </summary>
		public void Disconnect() {
			// Disconnecting while already NotConnected is a no-op.
			if (this.connectionStatus != ConnectionStatus.NotConnected) {
				if(this.hart3051 != null) {
					// disconnect
					this.hart3051.Disconnect();
					this.hart3051.Dispose();
				}

				// clear the errors
				this.errors.Clear();

				// this can only occur after the instance has been disconnected
				this.connectionStatus = ConnectionStatus.NotConnected;

				// destroy the hart module
				this.hart3051 = null;

				// update the visual status and the device data structure
				this.UpdateHart();
			}
		}
		#endregion

		/// <summary>
		///   Retrieve Loop current and Percent of range
		///    [0] = Loop Current
		///    [1] = Precent of range
		/// </summary>
		public float[] GetLoopCurrentAndPercentOfRange() {
			// Without a connection this returns null instead of throwing. When connected, index 0
			// is the loop current and index 1 the percent of range.
			float[] status = null;
			if (this.hart3051 != null) {
				status = new float[2];
				this.hart3051.GetLoopCurrentAndPercentOfRange(out status[0], out status[1]);
			}
			return status;
		}

		/// <summary>
		///   Retrieve additional transmitter status information
		/// </summary>
		/// <exception cref="CommunicationException">
		///   Generated when the instance cannot establish communications
		/// </exception>
		public AdditionalStatus GetAdditionalTransmitterStatus() {
			CheckConnected();

			StatusCodes status;
			DetailedStatus operatingMode;
			ExtendedDeviceStatusCodes extendedStatus;
			short fdStatus;
			lock (this.dynamicLock) {
				this.hart3051.GetAdditionalTransmitterStatus(out status,
					out operatingMode,
					out extendedStatus,
					out fdStatus);
			}
			return new AdditionalStatus(status,
				operatingMode,
				extendedStatus,
				fdStatus);
		}

		/// <summary>
		///   Sets the custom units for the flow rate
		/// </summary>
		/// <param name="unit">The unit</param>
		public void SetFlowRateCustomUnits(CustomUnitDto unit) {
			this.SetCustomUnits(DeviceVariableCode.FlowRate, unit);
		}
		/// <summary>
		///   Retrieves the custom unit structure
		/// </summary>
		/// <param name="deviceVariable">The device variable to query</param>
		public CustomUnitDto GetCustomUnits(DeviceVariableCode deviceVariable) {
			CheckConnected();

			var units = new CustomUnitDto();
			UnitsCode baseUnit = new UnitsCode();
			float unitScaleFactor;
			// baseUnit is filled by reference alongside the returned unit string and scale factor.
			units.UnitString = this.hart3051.GetCustomUnits(deviceVariable, ref baseUnit, out unitScaleFactor);
			units.BaseUnit = baseUnit;
			units.ScalingFactor = unitScaleFactor;
			return units;
		}

		/// <summary>
		///   Sets the custom units for the flow total
		/// </summary>
		/// <param name="unit">The unit</param>
		public void SetFlowTotalCustomUnits(CustomUnitDto unit) {
			this.SetCustomUnits(DeviceVariableCode.TotalFlow, unit);
		}
		/// <summary>
		///   Sets the custom units for the energy rate
		/// </summary>
		/// <param name="unit">The unit</param>
		public void SetEnergyRateCustomUnits(CustomUnitDto unit) {
			this.SetCustomUnits(DeviceVariableCode.EnergyRate, unit);
		}
		/// <summary>
		///   Reads the flow rate intermediate values from the device.
		/// </summary>
		/// <returns>A collection of IntermediateValue objects, corresponding to 
		///   each physical value</returns>
		/// <exception cref="Velledex.EA.Entities.CommunicationException"/>
		public IntermediateValues GetFlowIntermediateValues() {
			if(this.hart3051 == null) {
				throw new Velledex.EA.Entities.CommunicationException(CommunicationError.UnrecoverableError | CommunicationError.NoConnection, 179);
			}
			this.CheckConnected();

			float absolutePressure, calculatedAbsolutePressure, differentialPressure, deformedDifferentialPressure,
				bodyTemperature, corrDp, specificMomentum;
			// The lock covers only the device request. The connection check above runs outside it.
			lock (this.dynamicLock) {
				this.hart3051.GetFlowIntermediateValues(
					out absolutePressure,
					out calculatedAbsolutePressure,
					out differentialPressure,
					out deformedDifferentialPressure,
					out bodyTemperature,
					out corrDp,
					out specificMomentum);
			}

			return new IntermediateValues(
				absolutePressure,
				calculatedAbsolutePressure,
				differentialPressure,
				deformedDifferentialPressure,
				bodyTemperature,
				corrDp,
				specificMomentum);
		}
		#endregion
		#region Connection Handling
		/// <summary>
		///   Reads in all of the basic, extended, and command 169 information needed
		///   to completely communicated with the HART device
		/// </summary>
		internal void ReadDeviceInformation() {
			if(this.hart3051 != null) {
				if(this.pvRangeValues == null || pvUnits.Unit == 0) {
					// The read runs when either cache is empty: pvRangeValues is null or the unit
					// code is 0. Clearing just one of them is enough to force a new device read.
					this.pvUnits = new UnitsCode();
					float upperRange, lowerRange, damp;
					short writeProtect;

					// Both of the last two outputs go to one discarded local. This is legal for
					// out arguments, and only the last write survives.
					this.hart3051.GetDeviceInformation(out ad, out pvTransfer, ref pvUnits,
						out upperRange, out lowerRange, out damp, out this.writeProtectCode,
						out writeProtect, out writeProtect);

					this.pvRangeValues = new RangeValues();
					this.pvRangeValues.SetUnits(this.pvUnits);
					this.pvRangeValues.MinimumValue = lowerRange;
					this.pvRangeValues.MaximumValue = upperRange;
					// Logic is attached last, after the units and both limits are in place.
					this.pvRangeValues.Logic = this;
				}
			}
		}
		/// <summary>
		///   Forces a re-read of the analog output and pv transfer on the next class request.
		/// </summary>
		public void ResetDeviceInformation(){
			// Clears both PV cache markers so the next PV, write protect or alarm direction
			// request reads the device again.
			this.pvRangeValues = null;
			this.pvUnits.Unit = 0;
		}
		#endregion
		#region Flow Special Requests
		/// <summary>
		///   Retrieves the damping value of a device variable
		/// </summary>
		/// <param name="variable">The variable to read</param>
		/// <returns>A floating point number, specifying the value in seconds; null
		///   if not connected</returns>
		public DeviceVariableDto GetDampingValue(DeviceVariableCode variable) {
			int transferFunction;
			UnitsCode units = new UnitsCode();
			float upperRange, lowerRange, damping;
			DeviceVariableDto ret = null;

			// Without a connection the result is null.
			if(this.hart3051 != null) {
				float min; short minUnit;
				this.hart3051.GetDeviceVariableInformation(variable,
					out transferFunction, ref units,
					out upperRange, out lowerRange,
					out damping, out min, out minUnit);
				// Value of the returned DTO holds the damping time, not a measured value. The
				// range, transfer function and minimum outputs are discarded.
				ret = new DeviceVariableDto(damping, units);
			}
			return ret;
		}
	    #region Model Number String
	    /// <summary>
	    /// This obtains a current index of one of the actual device's 4 model
	    /// number strings.
	    /// </summary>
	    /// <param name="index">The device's current model number string choice.</param>
	    /// <returns></returns>
	    public string GetModelNumberString(ModelStringSelect index)
	    {
		    string retVal=null;
		    if (hart3051!=null)
		    {			
                    retVal = hart3051.GetModelNumberString(index);                
		    }

		    return retVal;
	    }
	
	    /// <summary>
	    /// This sets the the device model number at a specific string index in
	    /// the device's internal memory.
	    /// </summary>
	    /// <param name="index">Selection of which model number string to set.</param>
	    /// <param name="model">Model number to obtain.</param>
	    /// <exception cref="CommunicationException">If the string index cannot
	    /// be set.</exception>
	    public DeviceReturnCodes SetModelNumberString(ModelStringSelect index, string model)
	    {
		    DeviceReturnCodes retVal = DeviceReturnCodes.NoErrors;
		    if (hart3051==null)
		    {
			    throw new CommunicationException(CommunicationError.UnrecoverableError  
				    | CommunicationError.NoConnection, 149);
		    }

		    else
		    {
			    try
			    {
				    CheckConnected();
				    hart3051.SetModelNumberString(index, model);
				    // A warning is recorded in Errors and also reported through the return value.
				    if (hart3051.WarningCode!=CommunicationWarning.NoErrors)
				    {
					    this.errors.Add(new CommunicationException(hart3051.WarningCode, 
						    hart3051.LastCommand));
					    retVal = DeviceReturnCodes.Warning;
				    }
			    }
			    catch (ArgumentNullException )
			    {
			    }
		    }

		    return retVal;
	    }
	    #endregion
	    #region Totalizer
		/// <summary>
		///   Retrieves the totalizer information for the device.
		/// </summary>
		public TotalizerInformationDto TotalizerInformation {
			get {
				return this.GetTotalizerInformation();
			}
		}
		/// <summary>
		///   Sets the totalizer parameter to use as a measurement variable.
		/// </summary>
		/// <param name="totalizerParameter">The flow variable to configure
		///  as the total variable.</param>
		public void SetTotalizerParameter(FlowSelect totalizerParameter) {
			if(this.hart3051 == null) {
				throw new CommunicationException(CommunicationError.UnrecoverableError
					| CommunicationError.NoConnection, 166);
			}
			this.CheckConnected();
			this.hart3051.SetTotalizerParameter(totalizerParameter);
		}
		/// <summary>
		///   This controls the device's internal totalizer.
		/// </summary>
		/// <param name="totalizerControl">The desired behavior of the totalizer
		///  for the instrument.</param>
		public void ControlTotalizer(TotalFlowControl totalizerControl) {
			if(this.hart3051 == null) {
				throw new CommunicationException(CommunicationError.UnrecoverableError |
					CommunicationError.NoConnection, 165);
			}
			this.CheckConnected();
			this.hart3051.ControlTotalizer(totalizerControl);
		}
		/// <summary>
		///   Sets the maximum reading that the totalizer can account for.
		/// </summary>
		/// <param name="value">The limit value to impose on the measurements.</param>
		/// <param name="units">The engineering units of the given limit.</param>
		/// <exception cref="CommunicationException">Thrown when there is an error setting the limit.</exception>
		public DeviceReturnCodes SetTotalizerMaximum(Single value, UnitsCode units) {
			if(this.hart3051 == null) {
				throw new CommunicationException(CommunicationError.UnrecoverableError |
					CommunicationError.NoConnection, 167);
			}
			DeviceReturnCodes retVal = DeviceReturnCodes.NoErrors;
			this.CheckConnected();
			this.hart3051.SetTotalizerMaximum(value, units);
			// A warning is both recorded in Errors and returned as Warning.
			if(this.hart3051.WarningCode != CommunicationWarning.NoErrors) {
				retVal = DeviceReturnCodes.Warning;
				this.errors.Add(new CommunicationException(this.hart3051.WarningCode,
						   this.hart3051.LastCommand));
			}
			return retVal;
		}
	    #endregion
	    #region Device Variable Retrieval
	    /// <summary>
	    /// This method obtains the a list of device variables, including their
	    /// quality information, units of measure, and floating point value.
	    /// </summary>
	    /// <param name="variableCodes">The list of device variables to be
	    /// written to here.</param>
	    /// <param name="units">The measurement units of each variable.</param>
	    /// <param name="deviceVariables">The variables and their values.</param>
	    /// <returns>If the command was executed without an error.</returns>
	    public DeviceReturnCodes GetDeviceVariablesWithStatus(DeviceVariableCode[] variableCodes,
		    UnitsCode[] units, Single[] deviceVariables, DeviceVariableStatus[] variableStatus)
	    {
		    DeviceReturnCodes retVal = DeviceReturnCodes.NoErrors;
		    this.CheckConnected();
			// The extended status for each variable is read into this local four-slot buffer and
			// then dropped.
			short[] extended = new short[4];
            
                lock (this.dynamicLock)
                {
                    this.hart3051.GetDeviceVariablesWithStatus( variableCodes,
                        extended, units, deviceVariables, variableStatus );
                }
            

		    // A warning here only changes the return value. Nothing is added to Errors.
		    if (this.hart3051.WarningCode!=CommunicationWarning.NoErrors)
		    {
			    retVal = DeviceReturnCodes.Warning;
		    }

		    return retVal;
	    }
	    #endregion
	    #region Device Variable Retrieval
	    /// <summary>
	    /// Gets a specific device variable (read-only) and its quality number from the instrument.
	    /// </summary>
	    /// <param name="variable">The device variable to retrieve.</param>
	    /// <param name="variableUnits">The measurement units for the variable.</param>
	    /// <param name="variableValue">The floating point value of the variable.</param>
	    /// <param name="variableStatus">The quality of the variable read.</param>
	    /// <returns>If the command read was without error.</returns>
	    /// <exception cref="CommunicationException">Thrown when the communication is not valid.</exception>
	    public DeviceReturnCodes GetDeviceVariableWithStatus(DeviceVariableCode variable,
		    out UnitsCode variableUnits, out Single variableValue,
		    out DeviceVariableStatus variableStatus)
	    {
		    DeviceReturnCodes retVal = DeviceReturnCodes.NoErrors;
		    this.CheckConnected();
		    // The extended status is read and dropped.
		    short ext;
		    this.hart3051.GetDeviceVariableWithStatus( variable, out ext, out variableUnits,
			    out variableValue, out variableStatus);
		    if (this.hart3051.WarningCode!=CommunicationWarning.NoErrors)
		    {
			    retVal = DeviceReturnCodes.Warning;
		    }
		    return retVal;
	    }
	    #endregion
		#endregion
	}
}
