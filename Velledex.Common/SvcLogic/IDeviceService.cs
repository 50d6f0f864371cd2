using System;
using System.Collections.Generic;
using System.ComponentModel;

using Velledex.EA.Communication;

using Velledex.EA.Entities;

namespace Velledex.Common.SvcLogic
{
	/// <summary>
	/// Contract for one transmitter session over HART; Connect must succeed before reads or writes,
	/// and Disconnect or DisposeDeviceLogic ends it.
	/// </summary>
	public interface IDeviceService
	{
		#region Public Properties
		#region Device Information

		/// <summary>
		/// Set from the string given to SetPortNumber, so it holds nothing useful until that call.
		/// </summary>
		int PortNumber { get; }
		/// <summary>
		/// Settable so long reads and writes can report progress while they run.
		/// </summary>
		int ProgressPercent { get; set; }
		/// <summary>
		/// Holds the fixed process temperature mode and value that RefreshDeviceConfiguration sets.
		/// </summary>
		TemperatureInformationDto FixedProcessTemperatureMode { get; set; }
		/// <summary>
		/// HART identity and addressing details shared by every command sent to the connected
		/// device.
		/// </summary>
		HartInformationDto CommonHartInformation { get; set; }
		/// <summary>
		/// Errors gathered by the last operation; read it after a call that returns a failure code.
		/// </summary>
		ErrorCollection Errors { get; }
		/// <summary>
		/// Read-only here; it changes only through Connect and Disconnect.
		/// </summary>
		ConnectionStatus Connection { get; }
		/// <summary>
		/// Takes the port as text, as the view supplies it, and sets PortNumber from it.
		/// </summary>
		void SetPortNumber(string portNumber);

		/// <summary>
		/// Range of the differential pressure sensor in the connected transmitter.
		/// </summary>
		int GetDpSensorRange();

		/// <summary>
		/// Fills the given fluid in place instead of returning a new one.
		/// </summary>
		void GetCann(Fluid fl);

		/// <summary>
		/// Retrieves and stores the mode of the HART communications.
		/// </summary>
		/// <returns>0 for single drop and 1 for multi drop.</returns>
		int GetDeviceType();

		/// <summary>
		/// Radial Button control is created in View. Whose sender is its parent Container.
		/// IComm gets the port number from the View as string .
		/// </summary>
		/// <returns> 0 For Successful connection,1 for other Connection errors and 2 for No hart device at the address</returns>
		int Connect(int address);

		/// <summary>
		/// Enables the hart diagnostics functionality.
		/// </summary>
		void SetHartMasterLevel(int masterLevel);

		/// <summary>
		/// Reads back the level set by SetHartMasterLevel.
		/// </summary>
		int GetHartMasterLevel();

		/// <summary>
		/// Lists the serial port names that SetPortNumber can be given.
		/// </summary>
		string[] EnumComPorts();

		/// <summary>
		/// Known only after a successful connect.
		/// </summary>
		DeviceTypeCode DeviceType { get; }

		/// <summary>
		/// This function is used to Disconnect
		/// </summary>
		void Disconnect();

		/// <summary>
		/// Refreshes the device configuration with associcated values of the device and sets the
		/// Process Temperature Mode and Value.
		/// </summary>
		/// <param name="device"></param>
		/// <returns>A integer value to determine the return code.This value takes the code 0x000 for
		/// successful and 0x001 </returns>
		DeviceReturnCodes RefreshDeviceConfiguration(Device3051SMV device, Fluid fluid);

		/// <summary>
		/// Setting this writes the tag to the device, so it needs a live connection.
		/// </summary>
		string LongTag { get; set; }

		/// <summary>
		/// Clears the configuration changed flag in the device so the next change can be detected.
		/// </summary>
		void ResetConfigurationChangedFlag();

		/// <summary>
		/// This function is used to set the statics parameters which are related with SetLcdScreen(Command - 206)
		/// </summary>
		void SetStaticDataSet1(FlangeTypeCode flangeType, FlangeMaterialCode flangeMaterial, ORingMaterialCode oRingMaterial);


		/// <summary>
		/// This function sets the statics parameters related to  SetLcdScreen(Command - 206)
		/// </summary>
		/// <param name="drainVentMaterial">Drain and Vent Material Code</param>
		/// <param name="remoteSealType">Remote Seal Type Code</param>
		/// <param name="remoteSealFillFluid">Remote Seal Fill Fluid Code(0xFE for N/A)</param>
		/// <param name="remoteSealIsolatorMaterial">Remote Seal Isolator Material Code</param>
		/// <param name="numberRemoteSeal">Two Remote Seal(was "1") present else "0".</param>
		void SetStaticDataSet2(DrainVentMaterialCode drainVentMaterial, RemSealTypeCode remoteSealType, RemSealFillFluidCode remoteSealFillFluid, RemSealIsoMatCode remoteSealIsolatorMaterial, Int16 numberRemoteSeal);

		/// <summary>
		/// This funcation uploads the device configuration 3051SFA <-> FLOW LAB
		/// 1) Command 204 : Write Device variable information for 3051SFA.
		/// 2) Command 205 : Write Device variable dampening for 3051SFA.
		/// 3) Command 206 : Write LCD Screen Assignment for LCD aware devices (Physical devices).
		/// 4) Command 113 : Write Poll Address & NamurAlarm Level.(only for physical devices)
		/// 5) Command 98  : Write Analog channel Alarm Saturation Level.
		/// 6) Command 100 : Write LCD Configuration for LCD aware devices (Physical devices).
		/// 7) Command 103 : Receive LCD Configuration for LCD aware devices (Physical devices).
		/// 8) Command 130 : Write Key Fluid ID, Catergory ID, Fluid Type ID.
		/// 9) Command 239 : Write Write Protect Code and Write Protect Status.
		/// 10) Sends the static data sets by calling the function SetStaticDataSet1() and SetStaticDataSet2()
		/// </summary>
		///

		DeviceReturnCodes UploadDeviceConfiguration(Device3051SMV device, double referenceDensity);

		/// <summary>
		/// Writes fluid and primary element data; pass true for needSendDeviceConfig to also send
		/// the device configuration in the same upload.
		/// </summary>
		DeviceReturnCodes UploadFlowConfigToDevice(Fluid fluid, PrimaryElement primaryElement, string FlowRepVersion, bool needSendDeviceConfig);

		/// <summary>
		/// This function loads the device configuration from Device to memory.
		/// 1) Command 104 : Read Device variable information for 3051SFA.
		/// 2) Command 106 : Read Device variable dampening for 3051SFA.
		/// 3) Command 107 : Read LCD Screen Assignment for LCD aware devices (Physical devices).
		/// 4) Command 111 : Read Poll Address & NamurAlarm Level. (only for Physical devices)
		/// 5) Command 97  : Read Analog channel Alarm Saturation Level.
		/// 6) Command 103 : Receive LCD Configuration for LCD aware devices (Physical devices).
		/// 7) Command 131 : Read Key Fluid ID, Catergory ID, Fluid Type ID.
		/// 8) Command 200 : Read Device Capabilities Dameon. There is no need to implement this, It has been implemented in Read All.
		/// 9) Command 238 : Read Write Protect Code and Write Protect Status
		/// </summary>
		///
		DeviceReturnCodes LoadDeviceConfiguration(Device3051SMV device, Fluid fluid);
		/// <summary>
		/// Load path for snap-on devices; it fills the same entities as LoadDeviceConfiguration.
		/// </summary>
		DeviceReturnCodes LoadSnapOnDeviceConfiguration(Device3051SMV device, Fluid fluid);
		/// <summary>
		/// Reverse of UploadFlowConfigToDevice; it fills the given fluid and primary element from
		/// the device.
		/// </summary>
		DeviceReturnCodes LoadFlowConfigFromDevice(Fluid fluid, PrimaryElement primaryElement);
		/// <summary>
		/// This function controls the totalizer to start or stop
		/// </summary>
		/// <param name="totalizerControl">ForwardFlow, ReverseFlow,NetFlow or StopAll</param>
		void ControlTotalizer(TotalFlowControl totalizerControl);

		/// <summary>
		/// This function gets the contents of register E
		/// </summary>
		/// <returns> Contents Of register E</returns>
		AdditionalStatus GetAdditionalTransmitterStatus();

		/// <summary>
		/// This function gets the HART status of device.
		/// </summary>
		/// <returns>HART status of the device, if there is no HART status then retuns null.</returns>
		StatusCodes DeviceStatus { get; }
		/// <summary>
		/// This property will provide us the configuration change counter.
		///
		/// This value is there in the device response of Command 0 bytes 13.
		/// We can use Command 38 to reset it to zero.
		/// </summary>
		int ConfigurationChangeCounter { get; }
		/// <summary>
		/// Set up the custom unit for Flow
		/// </summary>
		void SetFlowRateCustomUnits(CustomUnitDto unit);

		/// <summary>
		/// Get back the custom unit setting
		/// </summary>
		CustomUnitDto GetCustomUnits(DeviceVariableCode deviceVariable);

		/// <summary>
		/// Set up the custom unit for totalizer
		/// </summary>
		void SetFlowTotalCustomUnits(CustomUnitDto unit);

		/// <summary>
		/// Same pattern as SetFlowRateCustomUnits, but for the energy rate variable.
		/// </summary>
		void SetEnergyRateCustomUnits(CustomUnitDto unit);

		/// <summary>
		/// Select flow or E-Rate
		/// </summary>
		void SetFlowOutputParameter(FlowOutput flowOutput);

		/// <summary>
		/// Sets the device output to fixed loop current level.
		/// </summary>
		void SetFixedCurrentLevel(float currentValue);

		/// <summary>
		/// Sets the first (0 V is code default) calibration step for analog output.
		/// </summary>
		void TrimLoopCurrentDacZero(float currentValue);

		/// <summary>
		/// Sets the second (20 mA is code default) calibration step for analog output.
		/// </summary>
		void TrimLoopCurrentDacGain(float currentValue);

		/// <summary>
		/// Retrieves the actual loop current and the percent of range for the device. This method is
		/// overload . Refer the property CurrentRange of Comm class to find whether the loop Current
		/// constains in device Range . If not the specification mention that in that case Loop current
		/// calculation(percentage CurrenTrange) will be vary.
		/// </summary>
		float[] GetLoopCurrentAndPercentOfRange();

		/// <summary>
		/// Resets the unit for primary process temp. A typical application of this command is when
		/// engineering units are to be changed without influencing the process characteristics.
		/// </summary>
		DeviceReturnCodes SetDeviceVariableUnits(DeviceVariableCode variable, UnitsCode units);

		/// <summary>
		/// Calculates the corrected volume flow and corrected volume total
		/// </summary>
		DeviceReturnCodes UpdateEnergy(Device3051SMV device);



		/// <summary>
		/// Cancels the currently running background read or write thread.
		/// </summary>
		void CancelAsync();

		/// <summary>
		/// Sets process temperature limits to the preferred units.
		/// </summary>
		void SetProcessTemperatureSensorLimits(TemperatureUnit units, float lowerLimit, float upperLimit);

		/// <summary>
		/// Selects command number to be used in burst mode(01, 02, 03, 09 or 13)
		/// </summary>
		void SetBurstModeCommandNumber(BurstCommandNumber commandNumber);

		/// <summary>
		/// Selects device variables to be communicated in burst mode
		/// </summary>
		void SetBurstDeviceVariables(DeviceVariableCode[] variables);

		/// <summary>
		/// Clears cached device data so nothing from the last device is carried into the next
		/// connection.
		/// </summary>
		void ResetDeviceInformation();

		/// <summary>
		/// Empties the warnings held in Errors.
		/// </summary>
		void ClearWarnings();

		/// <summary>
		/// Releases the communication resources; the instance should not be used afterwards.
		/// </summary>
		void DisposeDeviceLogic();

		/// <summary>
		/// Get and set the transmitter message.
		/// </summary>
		string Message { get; set; }

		/// <summary>
		/// 	Gets the current device varialbes assignments for device's
		/// 	variables and four LCD variable displays.
		/// </summary>
		VariableAssignmentsCollection VariableAssignments { get; set; }

		/// <summary>
		/// Retrieves the primary variable range values for a device.
		///  Flow Transmitter specific(It will be internally implemented in 3051SFA/CFTransmitter derived class).
		/// </summary>
		RangeValues PrimaryVariableRanges { get; set; }

		#endregion
		#endregion

		#region Device Status

		/// <summary>
		/// Read write protect state.
		/// </summary>
		SwitchState WriteProtect { get; }

		/// <summary>
		/// Current direction of the analog alarm, read from the device.
		/// </summary>
		AlarmDirectionCode AnalogAlarmDirection { get; }

		#endregion

		#region Flow Output Settings

		/// <summary>
		/// Read-only; change it through SetFlowOutputParameter and the custom unit setters.
		/// </summary>
		FlowOutputConfigurationDto FlowOutputConfiguration { get; }

		#endregion

		#region Dampening

		/// <summary>
		/// Damping values are written one variable at a time and all go out with command 205 when
		/// the configuration is uploaded.
		/// </summary>
		float DifferentialPressureDampingValue { get; set; }

		float StaticPressureDampingValue { get; set; }

		float TemperatureDampingValue { get; set; }

		float FlowDampingValue { get; set; }

		float EnergyRateDampingValue { get; set; }

		#endregion

		#region Local Display

		/// <summary>
		/// Assignments for the LCD screens; they are written with command 206 only on devices that
		/// are aware of an LCD.
		/// </summary>
		UserSelectableScreens LcdAssignments { get; set; }

		#endregion

		#region Variable Trims

		/// <summary>
		/// Returns the trim points that SetDeviceVariableTrimPoint wrote, until
		/// ResetDeviceVariableTrim clears them.
		/// </summary>
		TrimPoints GetDeviceVariableTrimPoints(DeviceVariableCode variable);

		void SetDeviceVariableTrimPoint(DeviceVariableCode variable, VariableTrim point);

		void ResetDeviceVariableTrim(DeviceVariableCode variable);

		/// <summary>
		/// The caller allocates the arrays with the same length as variableCodes, and they are
		/// filled in that order.
		/// </summary>
		DeviceReturnCodes GetDeviceVariables(DeviceVariableCode[] variableCodes, UnitsCode[] units, float[] deviceVariables);

		#endregion

		#region Variable Information

		/// <summary>
		/// Shortcut for GetDeviceVariableInformation called on the primary variable.
		/// </summary>
		VariableInformation GetPrimaryVariableInformation();

		VariableInformation GetDeviceVariableInformation(DeviceVariableCode variable);

		#endregion
		#region Device Variables

		/// <summary>
		/// The code argument selects the operation to perform, and the value and status apply to
		/// it.
		/// </summary>
		void SetDeviceVariable(DeviceVariableCode variable, DeviceVariableCommandCode code, UnitsCode unit, float value, DeviceVariableStatus status);

		/// <summary>
		/// Works like GetDeviceVariables and also fills variableStatus, which must be the same
		/// length as the other arrays.
		/// </summary>
		DeviceReturnCodes GetDeviceVariablesWithStatus(DeviceVariableCode[] variableCodes, UnitsCode[] units, float[] deviceVariables, DeviceVariableStatus[] variableStatus);

		#endregion
		#region Etc

		/// <summary>
		/// Sets the output indicator to the low flow cut off point.
		/// </summary>
		void SetLowFlowCutOffPoint(PressureUnit units, float cutOffPoint);

		/// <summary>
		/// Perform Analog Output Factory Trim recall.
		/// </summary>
		void PerformAnalogOutputFactoryTrimRecall();

		#endregion

		#region Device Specific - 3051SFA
		/// <summary>
		/// Alarm saturation levels, written by command 98 and read by command 97.
		/// </summary>
		AlarmSaturationLevelsDto AlarmSaturationLevels { get; set; }

		int UniversalRevision { get; }

		int DeviceRevision { get; }

		int SoftwareRevision { get; }

		int HardwareRevision { get; }

		int ManufacturersCode { get; }

		int DeviceNumber { get; }

		/// <summary>
		/// Settable, unlike the other revision numbers, which come from the device identity.
		/// </summary>
		int AssemblyNumber { get; set; }

		/// <summary>
		/// Which of the stored model strings is written depends on index.
		/// </summary>
		DeviceReturnCodes SetModelNumberString(ModelStringSelect index, string model);

		string GetModelNumberString(ModelStringSelect index);

		/// <summary>
		/// Communication settings used by Connect; change them before connecting.
		/// </summary>
		DeviceSettings CommunicationSettings { get; set; }

		bool BurstMode { get; set; }

		/// <summary>
		/// Which command and variables are sent once BurstMode is switched on.
		/// </summary>
		BurstConfiguration BurstModeConfiguration { get; set; }

		/// <summary>
		/// Read-only; write static data through SetStaticDataSet1 and SetStaticDataSet2.
		/// </summary>
		DeviceStaticData StaticData { get; }

        /// <summary>
        /// Version text reported by the device.
        /// </summary>
        string DeviceEaVersion { get; }

        /// <summary>
        /// Version of the flow repository stored in the device; UploadFlowConfigToDevice receives
        /// it as FlowRepVersion.
        /// </summary>
        string FlowRepositoryVersion { get; }

		/// <summary>
		/// Restores the default constants; read CallendarVanDusenConstants again to see them.
		/// </summary>
		void RecallDefaultCallendarVanDusenConstants();

		/// <summary>
		/// Calibration constants for the temperature sensor.
		/// </summary>
		VanDusenConstantsDto CallendarVanDusenConstants { get; set; }

		#endregion

		/// <summary>
		/// Atmospheric pressure value together with its unit.
		/// </summary>
		DeviceVariableDto AtmosphericPressure { get; set; }
		#region Flow Device Specific
		/// <summary>
		/// Flow data held in memory; UpdateFlowConfigurationData replaces it from the given object.
		/// </summary>
		FlowConfigData FlowConfigurationData { get; set; }

		/// <summary>
		/// Updates the flow configuration data.
		/// </summary>
		/// <param name="flowConfigurationData">The flow configuration data.</param>
		void UpdateFlowConfigurationData(FlowConfigurationData flowConfigurationData);

		/// <summary>
		/// Re-reads only the blocks in the collection that is passed in.
		/// </summary>
		DeviceReturnCodes RefreshFlowBlocks(ICollection<CheckableFlowRuntimeBlock> blocks);

		/// <summary>
		/// Changes the temperature range of the fluid in place, using flowAppLogic for the fluid
		/// calculations.
		/// </summary>
		void CorrectFluidTemperatureRange(Fluid fluid, IFlowAppSvc flowAppLogic);
		#endregion

		#region IntermediateValues
		/// <summary>
		/// Values computed by the flow calculation in the device, read back for display.
		/// </summary>
		IntermediateValues GetFlowIntermediateValues();
		#endregion

		#region TotalizerInformation
		/// <summary>
		/// Read-only state; the totalizer is driven through ControlTotalizer.
		/// </summary>
		TotalizerInformationDto TotalizerInformation { get; }



		/// <summary>
		/// Selects which flow quantity the totalizer sums.
		/// </summary>
		void SetTotalizerParameter(FlowSelect totalizerParameter);




		/// <summary>
		/// Maximum value of the totalizer, given in the units passed; the result reports whether
		/// the device accepted it.
		/// </summary>
		DeviceReturnCodes SetTotalizerMaximum(float value, UnitsCode units);

		#endregion

		#region Events

		/// <summary>
		/// Raised when a background read fails.
		/// </summary>
		event EventHandler<ReadEventArgs> ReadError;

		/// <summary>
		/// Raised when a background write fails; it uses the same argument type as ReadError.
		/// </summary>
		event EventHandler<ReadEventArgs> WriteError;

		/// <summary>
		/// Handlers can set Cancel to stop the totalizer reset.
		/// </summary>
		event EventHandler<CancelEventArgs> TotalizerReset;

		#endregion

		/// <summary>
		/// Provides connection with the device.
		/// </summary>
		void Connect(ConnectionStatus status, string connectionString, string serverName);

		/// <summary>
		/// Sets the diagnostics option for 3051CFA/CFP to select the calibration type basic - Orifice Fitting/Degree - Manual
		/// </summary>
		void SetCalibrationTypeCode(CalibrationTypeCodeSelect codeSelect, PressCalibrationTypeCode code);
	}
}
