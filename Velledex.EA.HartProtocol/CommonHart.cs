/*
 * Drives a HART field device through a shared HartModem, turning each property access or method
 * call into one numbered command object that is sent by SendAndRead and checked by a chain of
 * response-code helpers ending in CheckResponseCode. A successful command usually copies the
 * device's status byte into DeviceStatus, and CheckResponseCode leaves any non-fatal condition in
 * WarningCode. The emulation flag is true while the modem is not open. Connect clears it by
 * opening a port and caching identity data from a short command 0, and Disconnect sets it again.
 * Device commands need a prior successful Connect, and the cloning constructor moves the open
 * modem to the new instance.
 */
using System;
using System.Globalization;
using System.IO.Ports;

using Velledex.EA.Entities;
using Velledex.EA.HartProtocol.Common;
using Velledex.EA.HartProtocol.Hart6;
using Velledex.EA.Utils;
using System.Linq;

namespace Velledex.EA.HartProtocol
{
	public class CommonHart : IDisposable
	{
		/// <summary>
		/// Holds the port, polling address, master setting, device id and last command number; the
		/// cloning constructor assigns the source's instance here, so both objects then refer to
		/// one modem.
		/// </summary>
		protected HartModem modem = new HartModem();
		/// <summary>
		/// Cached burst state, filled from the command 0 reply in Connect(string) or after a
		/// successful BurstMode write; reading BurstMode never queries the device.
		/// </summary>
		private bool burstMode;

		// HARTserver emulation mode. It's always true if DTM was created again;
		// It remains false if DTM was created via Cloning mechanism;
		private bool emulation = true;

		/// <summary>
		/// Indicates that Dispose() call was executed.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// Upper bound for consecutive "busy" replies (response code 32) in the trim retry loops
		/// before DeviceBusyMessage is thrown.
		/// </summary>
		private readonly int maxBusyCount = 30;

		public CommonHart()
		{
			this.modem.HartDriver = new HartDriver();
		}

		/// <summary>
		/// Takes over the source's cached identity, port number and modem reference, then sets the
		/// source's emulation flag to true. Because Disconnect only closes the modem when Emulation
		/// is false, disposing or disconnecting the source afterwards leaves the shared, still-open
		/// modem alone.
		/// </summary>
		protected CommonHart(CommonHart source)
		{
			this.modem.HartDriver = new HartDriver();
			if (source != null)
			{
				this.burstMode = source.BurstMode;
				this.HardwareRevision = source.HardwareRevision;
				this.PortNumber = source.PortNumber;
				this.SoftwareRevision = source.SoftwareRevision;
				this.UniversalRevisionNumber = source.UniversalRevisionNumber;
				this.TransmitterRevision = source.TransmitterRevision;
				this.modem = source.modem;
				this.emulation = source.Emulation;
				source.emulation = true;
			}
		}

		public bool Cancel
		{
			get
			{
				return this.modem.Cancel;
			}

			set
			{
				this.modem.Cancel = value;
			}
		}

		public virtual bool Emulation
		{
			get
			{
				return this.emulation;
			}

			set
			{
				// Setting true goes offline through Disconnect and setting false goes online
				// through Connect, which may scan ports and throw if no device answers; assigning
				// the current value does nothing.
				if (value != this.Emulation)
				{
					// Put DTM off-line. Normal condition for CENTUM mode! 
					// Otherwise DTM may crash due to the FF switch to CENTUM.
					if (value)
					{
						this.Disconnect();
					}
					else
					{
						this.Connect();
					}
				}
			}
		}

		public int UniqueIdentifier
		{
			get
			{
				// Returns the ConfigurationChangeCounter field of the command 0 reply, so every
				// read costs one round trip to the device.
				Command0 command = new Command0();
				this.SendAndRead(command);
				this.CheckResponseCode(command.ResponseCode);
				this.DeviceStatus = (StatusCodes)command.StatusCode;
				return command.ConfigurationChangeCounter;
			}
		}

		public virtual byte PollingAddress
		{
			get
			{
				return this.modem.PollingAddress;
			}

			set
			{
				// While online, the device's current loop-current mode is read first through the
				// LoopCurrentSignalingState getter and sent back with the new address, so the mode
				// is kept. While offline, only the modem's local address changes.
				if (value != this.PollingAddress)
				{
					if (!Emulation)
					{
						ModeSelect loopMode = this.LoopCurrentSignalingState;
						this.SetPollingAddress(value, loopMode);
					}

					// SetPollingAddress already stored the address on success; this assignment
					// also covers the offline path.
					this.modem.PollingAddress = value;
				}
			}
		}

		public string PortName
		{
			get
			{
				// Same format ConnectTo builds, e.g. PortNumber 3 gives "HART3"; 0 gives "HART0"
				// before any port has been chosen.
				return "HART" + this.PortNumber.ToString(CultureInfo.InvariantCulture);
			}
		}

		public int PortNumber
		{
			get; set;
		}

		public int LastCommand
		{
			get
			{
				return this.modem.LastCommand;
			}
		}

		public byte SoftwareRevision { get; private set; }

		public byte HardwareRevision { get; private set; }

		public int DeviceIdentificationNumber
		{
			get
			{
				return this.modem.DeviceId;
			}
		}

		public virtual ModeSelect LoopCurrentSignalingState
		{
			get
			{
				Command7 command = new Command7();
				this.SendAndRead(command);
				this.CheckResponseCode(command.ResponseCode);
				this.DeviceStatus = (StatusCodes)command.StatusCode;
				return (ModeSelect)command.LoopCurrentSignalingState;
			}

			set
			{
				// Re-sends the current polling address with the new mode, because command 6 always
				// carries both values.
				this.SetPollingAddress(this.PollingAddress, value);
			}
		}

		public string Message
		{
			get
			{
				Command12 command = new Command12();
				this.SendAndRead(command);
				this.CheckResponseCode(command.ResponseCode);
				this.DeviceStatus = (StatusCodes)command.StatusCode;
				return command.Message;
			}

			set
			{
				Command17 command = new Command17(value);
				this.SendAndRead(command);
				this.CheckResponseCode(command.ResponseCode);
				this.DeviceStatus = (StatusCodes)command.StatusCode;
				this.CheckResponseCode(command.ResponseCode);
			}
		}

		public int FinalAssemblyNumber
		{
			get
			{
				Command16 command = new Command16();
				this.SendAndRead(command);
				this.CheckResponseCode(command.ResponseCode);
				this.DeviceStatus = (StatusCodes)command.StatusCode;
				return command.FinalAssemblyNumber;
			}

			set
			{
				Command19 command = new Command19(value);
				this.SendAndRead(command);
				this.CheckResponseCode(command.ResponseCode);
				this.DeviceStatus = (StatusCodes)command.StatusCode;
			}
		}

		public string LongTag
		{
			get
			{
				Command20 command = new Command20();
				this.SendAndRead(command);
				this.CheckResponseCode(command.ResponseCode);
				this.DeviceStatus = (StatusCodes)command.StatusCode;
				return command.LongTag;
			}

			set
			{
				Command22 command = new Command22(value);
				this.SendAndRead(command);
				this.CheckResponseCode(command.ResponseCode);
				this.DeviceStatus = (StatusCodes)command.StatusCode;
			}
		}

		public bool PrimaryMaster
		{
			get
			{
				return this.modem.PrimaryMaster;
			}

			set
			{
				// The modem's master setting is only changed while it is closed: an online
				// instance is disconnected, updated and reconnected. Connect then reuses
				// PortNumber when it is above zero, otherwise it scans all ports again.
				if (value != this.PrimaryMaster)
				{
					bool connected = !this.Emulation;
					if (connected)
					{
						this.Disconnect();
					}

					this.modem.PrimaryMaster = value;
					if (connected)
					{
						this.Connect();
					}
				}
			}
		}

		public bool BurstMode
		{
			get
			{
				return this.burstMode;
			}

			set
			{
				// The flag travels as one byte, 1 for on and 0 for off.
				Command109 command = new Command109(Convert.ToByte(value ? 1 : 0));
				this.SendAndRead(command);

				// Code 2 is reported as InvalidSelection before the general check; burstMode is
				// only updated after every check passes.
				if (command.ResponseCode == 2)
					throw new CommunicationException(Velledex.EA.Entities.CommunicationError.InvalidSelection, this.LastCommand);

				this.CheckResponseCode(command.ResponseCode);
				this.DeviceStatus = (StatusCodes)command.StatusCode;
				this.burstMode = value;
			}
		}

		public DeviceTypeCode DeviceType
		{
			get
			{
				return (DeviceTypeCode)this.modem.DeviceType;
			}

			// Stores only the low byte of the enum value in the modem.
			private set
			{
				this.modem.DeviceType = (byte)value;
			}
		}

		public int RequestPreambleSize
		{
			get
			{
				return this.modem.RequestPreambleSize;
			}
		}

		public short ResponsePreambleSize
		{
			get
			{
				return this.modem.ResponsePreambleSize;
			}
		}

		public int ManufacturersCode
		{
			get
			{
				return this.modem.ManufacturersCode;
			}

			private set
			{
				this.modem.ManufacturersCode = value;
			}
		}

		public int UniversalRevisionNumber { get; private set; }

		public int TransmitterRevision { get; private set; }

		public CommunicationWarning WarningCode { get; protected set; }

		public virtual StatusCodes DeviceStatus { get; protected set; }

		private void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				// Disconnect only closes the modem when Emulation is false, and the disposed flag
				// makes repeated Dispose calls do nothing.
				this.Disconnect();
				this.disposed = true;
			}
		}

		private void CommonCheckResponseCode34And11(byte responceCode)
		{
			// Code 11 maps to OperationNotAllowed, then codes 3 and 4 are checked, and finally the
			// general bit decoding runs.
			if (responceCode == 11)
				throw new CommunicationException(Velledex.EA.Entities.CommunicationError.OperationNotAllowed, this.LastCommand);

			this.CommonCheckResponseCode34(responceCode);
		}

		private void CommonCheckResponseCode2(byte responceCode)
		{
			// Maps code 2 to InvalidParameter and skips the 3/4 mapping, going straight to the
			// general check.
			if (responceCode == 2)
				throw new CommunicationException(Velledex.EA.Entities.CommunicationError.InvalidParameter, this.LastCommand);

			this.CheckResponseCode(responceCode);
		}

		protected virtual void ConnectTo(int portNumber)
		{
			string portName = "HART" + portNumber.ToString(CultureInfo.InvariantCulture);

			// PortNumber is stored before the port check, so a failed attempt still leaves the
			// last tried number here.
			this.PortNumber = portNumber;
			ComPortChecker.CheckPort(PortNumber);

			Logger.WriteInfo("hart_open", "Opening port " + portName);
			this.Connect(portName);
		}

		protected void SendAndRead(BaseProtocolCommand hartCommand)
		{
			// The driver's return code only tells whether the exchange itself worked; the device's
			// own response code is checked afterwards by the caller.
			DeviceDriverApiReturnCodes result = this.modem.SendCommand(hartCommand);

			switch (result)
			{
				case DeviceDriverApiReturnCodes.HdrvEmpty:
					Logger.WriteInfo("SendAndRead", "Throwing error on command " + this.LastCommand);
					throw new CommunicationException(Velledex.EA.Entities.CommunicationError.GeneralError, this.LastCommand);
				case DeviceDriverApiReturnCodes.HdrvSuccess:
					Logger.WriteInfo("SendAndRead", "Command passed");
					break;
				case DeviceDriverApiReturnCodes.HdrvFailure:
					throw new CommunicationException(Velledex.EA.Entities.CommunicationError.GeneralError, this.LastCommand);
				case DeviceDriverApiReturnCodes.HdrvInvalidHandle:
					// An invalid handle or an unknown driver result marks the instance offline
					// without calling modem.Disconnect, so a later Connect starts a new port
					// search.
					this.emulation = true;
					throw new CommunicationException("The port handle was not valid.", Velledex.EA.Entities.CommunicationError.GeneralError, this.LastCommand);
				case DeviceDriverApiReturnCodes.HdrvFull:
					throw new CommunicationException("The write queue was full.", Velledex.EA.Entities.CommunicationError.GeneralError, this.LastCommand);
				default:
					this.emulation = true;
					throw new CommunicationException(Velledex.EA.Entities.CommunicationError.UnknownError, this.LastCommand);
			}
		}

		// check response code HFBG-09661
		protected void CommonCheckResponseCode34(byte responseCode)
		{
			switch (responseCode)
			{
				case 3:
					throw new CommunicationException(Velledex.EA.Entities.CommunicationError.ReadOnlyVariable, this.LastCommand);
				case 4:
					throw new CommunicationException(Velledex.EA.Entities.CommunicationError.InvalidSelectionControlCode, this.LastCommand);
				default:
					this.CheckResponseCode(responseCode);
					break;
			}
		}

		protected void CommonCheckResponseCode234Dv(byte responseCode)
		{
			if (responseCode == 2)
				throw new CommunicationException(Velledex.EA.Entities.CommunicationError.InvalidParameter, this.LastCommand);

			this.CommonCheckResponseCode34(responseCode);
		}

		protected virtual void CheckResponseCode(int code)
		{
			// reset warning code on each response
			this.WarningCode = CommunicationWarning.None;

			// Zero is plain success. Any nonzero code must either throw or leave a warning in
			// WarningCode, because the final test throws UnknownError when no warning was set.
			if (code != 0)
			{
				// When bit 128 is set, the masks are tried in order 130, 136, 144, 160, 192. For
				// example 138 (128+8+2) already matches 130 and becomes BufferOverflow. A value
				// with bit 128 but none of these pairs falls through to the checks below.
				if ((code & 128) != 0)
				{
					// device specific command error
					if ((code & 130) == 130)
					{
						throw new CommunicationException(CommunicationError.BufferOverflow, this.LastCommand);
					}
					else if ((code & 136) == 136)
					{
						throw new CommunicationException("Longitudinal Parity Error", CommunicationError.GeneralError, this.LastCommand);
					}
					else if ((code & 144) == 144)
					{
						throw new CommunicationException("Framing Error", CommunicationError.GeneralError, this.LastCommand);
					}
					else if ((code & 160) == 160)
					{
						throw new CommunicationException("Overrun Error", CommunicationError.GeneralError, this.LastCommand);
					}
					else if ((code & 192) == 192)
					{
						throw new CommunicationException("Vertical Parity Error", CommunicationError.GeneralError, this.LastCommand);
					}
				}

				// get the error code
				int code5 = code & 7;
				switch (code5)
				{
					case (int)CommunicationError.TooFewDataBytesReceived:
						throw new CommunicationException(CommunicationError.TooFewDataBytesReceived, this.LastCommand);
					case 6:
						throw new CommunicationException("Transmitter Specific Command Error (NV Failure)", CommunicationError.DeviceSpecific, this.LastCommand);
					case (int)CommunicationError.InWriteProtectMode:
						throw new CommunicationException(CommunicationError.InWriteProtectMode, this.LastCommand);
				}

				// Bit 8 is recorded as ConfigurationChanged, and that warning alone is enough to
				// avoid the UnknownError at the end.
				if ((code & 8) == 8)
				{
					this.WarningCode = CommunicationWarning.ConfigurationChanged;
				}

				// The low five bits are compared against the error enum. The truncation cases
				// overwrite a warning set earlier, for example ConfigurationChanged from bit 8.
				int code6 = (code & 0x1F);
				switch (code6)
				{
					case (int)CommunicationError.AcessRestricted:
						{
							throw new CommunicationException(CommunicationError.AcessRestricted, this.LastCommand);
						}

					case (int)CommunicationError.NotInPrimaryMasterMode:
						{
							// First byte indicates secondary master mode. DYD modems do not support this operation.
							throw new CommunicationException(CommunicationError.NotInPrimaryMasterMode, this.LastCommand);
						}

					case (int)CommunicationError.InsufficientSpace:
						{
							// The command returns 19 when there is insufficient space to store the data - this causes a crash
							// So throw a clean exception here
							throw new CommunicationException(CommunicationError.InsufficientSpace, this.LastCommand);
						}

					case (int)CommunicationError.RightTruncationMade:
						{
							this.WarningCode = CommunicationWarning.RightTruncationMade;
							break;
						}

					case (int)CommunicationError.LeftTruncationMade:
						{
							this.WarningCode = CommunicationWarning.LeftTruncationMade;
							break;
						}

					case (int)CommunicationError.NoWarning:
						{
							// no warning, break out of this switch and see if there is another error message
							break;
						}
				}

				// 73 is 64+8+1, so all three bits must be set. Code 73 reaches this line with
				// ConfigurationChanged already recorded, unless an enum case for 1 or 9 above
				// throws first.
				if ((code & 73) == 73)
				{
					throw new CommunicationException("Cannot apply custom units before they are configured.", CommunicationError.CustomUnitsNotConfigured, this.LastCommand);
				}

				// multiple bits must be checked this way
				if ((code & 112) == 112)
				{
					this.WarningCode = CommunicationWarning.AutomaticAdjustmentsDone;
				}

				if (this.WarningCode == CommunicationWarning.None)
				{
					throw new CommunicationException(CommunicationError.UnknownError, this.LastCommand);
				}
			}
		}

		#region IDisposable Implementation

		public void Dispose()
		{ 
			// The disposing argument is not read by Dispose(bool); the call only performs the
			// one-time disconnect.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		#region Public Methods

		public virtual void Connect()
		{
			this.Cancel = false;
			// An instance that is already online keeps its connection; only Cancel is reset.
			if (this.Emulation)
			{
				string[] ports = ComPortChecker.GetPortNames();

				// A port number fixed by an earlier connection is the only one tried; with no
				// number set, every reported port name is tried in the order returned.
				if (PortNumber > 0)
				{
					if (this.ConnectToPort(this.PortNumber))
						return;
				}
				else
				{
					foreach (string port in ports)
					{
						// Drops the first three characters and parses the rest, so a name like
						// "COM4" is tried as port 4; a name without a numeric tail makes Convert
						// throw.
						if (this.ConnectToPort(Convert.ToInt32(port.Substring(3), CultureInfo.InvariantCulture)))
							return;
					}
				}

				// Reached when the chosen port or every scanned port gave a timeout or an
				// invalid-operation failure; the error carries command number 0 because no command
				// succeeded.
				this.emulation = true;
				throw new CommunicationException("Device not found.", CommunicationError.NoDeviceDetected, 0);
			}
		}

		private bool ConnectToPort(int portNumber)
		{
			try
			{
				// Succeeds only when the port opened and the command 0 exchange passed all checks
				// in Connect(string).
				this.ConnectTo(portNumber);

				// If that worked, all we are good
				return true;
			}
			catch (TimeoutException)
			{
				// A timeout closes the modem, since Connect(string) had already cleared emulation,
				// and returns false so the scan moves on.
				this.Disconnect();
			}
			catch (InvalidOperationException)
			{
			}
			catch (CommunicationException)
			{
				// A CommunicationException means something answered with an error, so the scan
				// stops: the modem is closed, the instance is marked offline and the exception
				// propagates out of Connect.
				this.Disconnect();
				this.emulation = true;
				throw;
			}

			return false;
		}

		public virtual void Connect(string hartPortName)
		{	
			this.modem.Connect(hartPortName);
			// Emulation is cleared before command 0, so any failure from here on lets Disconnect
			// close the modem that was just opened.
			this.emulation = false;

			ShortCommand0 command = new ShortCommand0();
			Logger.WriteInfo("hart_write", "write command 0");
			this.SendAndRead(command);

			this.CheckResponseCode(command.ResponseCode);

			// Burst state comes from bit 0x40 of the second response byte; for example 0x48 gives
			// true and 0x08 gives false.
			this.burstMode = (command.Response[1] & 0x40) != 0;
			this.ManufacturersCode = command.ManufacturersCode;
			this.DeviceType = (DeviceTypeCode)command.DeviceType;
			this.UniversalRevisionNumber = command.UniversalRevisionNumber;
			this.TransmitterRevision = command.TransmitterRevision;
			// The device id goes into the modem itself, which then holds it for the commands that
			// follow.
			this.modem.DeviceId = command.DeviceIdentificationNumber;
			this.SoftwareRevision = command.SoftwareRevision;
			this.HardwareRevision = command.HardwareRevision;
		}

		public virtual void Disconnect()
		{
			// Only an open modem is closed; Cancel is cleared in both cases, so a cancelled
			// operation does not leak into the next connection.
			if (!Emulation)
			{
				this.modem.Disconnect();
				this.emulation = true;
			}

			this.Cancel = false;
		}

		public float GetPrimaryVariable(ref UnitsCode units)
		{
			Command1 command = new Command1();
			this.SendAndRead(command);
			this.CheckResponseCode(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
			// Only the Unit member of the caller's value is written.
			units.Unit = command.PrimaryVariableUnit;
			return command.PrimaryVariableValue;
		}

		public void GetLoopCurrentAndPercentOfRange(out float loop, out float percent)
		{
			Command2 command = new Command2();
			this.SendAndRead(command);
			this.CheckResponseCode(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
			loop = command.LoopCurrentMa;
			percent = command.PercentOfRange;
		}

		public void SetPollingAddress(byte address, ModeSelect loopMode)
		{
			Command6 command = new Command6(address, (byte)loopMode);
			this.SendAndRead(command);
			// Codes 2 and 12 get their own errors before the general check; the modem's address
			// changes only after the device accepted it.
			switch (command.ResponseCode)
			{
				case 2:
					throw new CommunicationException(CommunicationError.AtFixedCurrent, this.LastCommand);
				case 12:
					throw new CommunicationException(CommunicationError.InvalidModeSelection, this.LastCommand);
				default:
					this.CheckResponseCode(command.ResponseCode);
					this.DeviceStatus = (StatusCodes)command.StatusCode;
					this.modem.PollingAddress = address;
					break;
			}
		}

		public void GetDeviceVariablesWithStatus(DeviceVariableCode[] slots, short[] classifications, UnitsCode[] units, float[] deviceVariables, DeviceVariableStatus[] variableStatus)
		{
			if (slots == null)
				throw new ArgumentNullException("slots");

			// Each slot enum is narrowed to a byte for the request.
			Command9 command = new Command9(slots.Select(slot => (byte)slot).ToList());
			this.SendAndRead(command);
			this.CheckResponseCode(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;

			// The loop is bounded by the number of variables in the reply, not by the arrays.
			// Every non-null output array must be at least that long, and any output passed as
			// null is skipped.
			for (int i = 0; i < command.DeviceVariables.Count; i++)
			{
				if (classifications != null)
				{
					classifications[i] = command.DeviceVariables[i].ClassificationCode;
				}

				if (units != null)
				{
					units[i].Unit = command.DeviceVariables[i].UnitsCode;
				}

				if (deviceVariables != null)
				{
					deviceVariables[i] = command.DeviceVariables[i].Value;
				}

				if (variableStatus != null)
				{
					variableStatus[i] = (DeviceVariableStatus)command.DeviceVariables[i].Status;
				}
			}
		}

		public void GetDeviceVariableWithStatus(DeviceVariableCode variable, out short classification, out UnitsCode variableUnit, out float variableValue, out DeviceVariableStatus variableStatus)
		{
			// Wraps the list version with one-element arrays. If the reply carries no variables,
			// the outputs keep the arrays' default values.
			short[] classifications = new short[1];
			UnitsCode[] units = new UnitsCode[1];
			float[] deviceVariables = new float[1];
			DeviceVariableStatus[] variableStatuses = new DeviceVariableStatus[1];

			this.GetDeviceVariablesWithStatus(new[] { variable }, classifications, units, deviceVariables, variableStatuses);

			classification = classifications[0];
			variableUnit = units[0];
			variableValue = deviceVariables[0];
			variableStatus = variableStatuses[0];
		}

		public virtual DateTime? GetTagDescriptorAndDate(out string tag, out string descriptor)
		{
			Command13 command = new Command13();
			this.SendAndRead(command);
			this.CheckResponseCode(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
			tag = command.Tag;
			descriptor = command.Descriptor;

			// Tag and descriptor are already assigned at this point. A date field the Date getter
			// rejects with ArgumentException yields null instead of an exception.
			try
			{
				return command.Date;
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

		public void GetPrimaryVariableTransducerInformation(out int serialNumber, ref UnitsCode sensorUnits, out float upperSensorLimit, out float lowerSensorLimit, out float minimumSensorSpan)
		{
			Command14 command = new Command14();
			this.SendAndRead(command);
			this.CheckResponseCode(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
			serialNumber = command.PvSensorSerialNumber;
			sensorUnits.Unit = command.UnitsCode;
			upperSensorLimit = command.PvUpperSensorLimit;
			lowerSensorLimit = command.PvLowerSensorLimit;
			minimumSensorSpan = command.PvMinimumSensorSpan;
		}

		public void GetDeviceInformation(out AlarmDirectionCode alarmDirection, out XTransferFunction pvTransfer, ref UnitsCode pvRangeUnits, out float pvUpperRange, out float pvLowerRange,
			out float pvDamping, out SwitchState writeProtectCode, out short privateLabelDistributorCode, out short pvAnalogChannelFlags)
		{
			Command15 command = new Command15();
			this.SendAndRead(command);
			this.CheckResponseCode(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
			alarmDirection = (AlarmDirectionCode)command.AnalogAlarmDirection;
			pvTransfer = (XTransferFunction)command.PvTransferFunctionCode;
			pvRangeUnits.Unit = command.PvRangeUnitsCode;
			pvUpperRange = command.PvUpperRangeValue;
			pvLowerRange = command.PvLowerRangeValue;
			pvDamping = command.PvDampingValueSeconds;
			writeProtectCode = (SwitchState)command.WriteProtectCode;
			privateLabelDistributorCode = command.PrivateLabelDistributorCode;
			pvAnalogChannelFlags = command.PvAnalogChannelFlags;
		}

		public void SetTagDescriptorAndDate(string tag, string descriptor, DateTime? date)
		{
			// A null date makes Nullable.Value throw InvalidOperationException before anything is
			// sent.
			Command18 command = new Command18(tag, descriptor, date.Value);
			this.SendAndRead(command);
			this.CheckResponseCode(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
		}

		public void GetDeviceVariables(DeviceVariableCode[] slots, UnitsCode[] units, float[] deviceVariables)
		{
			if (slots == null)
				throw new ArgumentNullException("slots");

			// Same slot handling as GetDeviceVariablesWithStatus, without classification or status
			// outputs.
			Command33 command = new Command33(slots.Select(slot => (byte)slot).ToList());
			this.SendAndRead(command);
			this.CheckResponseCode(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;

			for (int i = 0; i < command.DeviceVariables.Count; i++)
			{
				if (units != null)
				{
					units[i].Unit = command.DeviceVariables[i].UnitsCode;
				}

				if (deviceVariables != null)
				{
					deviceVariables[i] = command.DeviceVariables[i].Value;
				}
			}
		}

		public void SetPrimaryVariableRangeValues(UnitsCode units, float upperRange, float lowerRange)
		{
			// The command takes the lower value first, the reverse of this method's parameter
			// order.
			Command35 command = new Command35(lowerRange, upperRange, units.Unit);
			this.SendAndRead(command);

			// Codes 9, 10, 11, 12 and 29 have range-specific meanings here and are mapped before
			// the general decoding.
			switch (command.ResponseCode)
			{
				case 9:
					throw new CommunicationException(CommunicationError.LowerRangeValueTooHigh, this.LastCommand);
				case 10:
					throw new CommunicationException(CommunicationError.ApplyLowerRangeValue, this.LastCommand);
				case 11:
					throw new CommunicationException(CommunicationError.InvalidRequestCode, this.LastCommand);
				case 12:
					throw new CommunicationException(CommunicationError.InvalidOperationCode, this.LastCommand);
				case 29:
					throw new CommunicationException("Span Too Small – More distance needed between upper and lower range values.", CommunicationError.UpdateDerangedConfiguration, this.LastCommand);
				default:
					this.CheckResponseCode(command.ResponseCode);
					this.DeviceStatus = (StatusCodes)command.StatusCode;
					break;
			}
		}

		public void ResetConfigurationChangedFlag()
		{
			Command38 command = new Command38();
			this.SendAndRead(command);
			this.CheckResponseCode(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
		}

		public void SetFixedCurrentLevel(float currentValue)
		{
			Command40 command = new Command40(currentValue);
			this.SendAndRead(command);
			// Codes 11, 3 and 4 are mapped in that order before the general check.
			this.CommonCheckResponseCode34And11(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
		}

		public void SetPrimaryVariableUnits(UnitsCode units)
		{
			Command44 command = new Command44(units.Unit);
			this.SendAndRead(command);

			// Code 2 here means the units code was refused.
			if (command.ResponseCode == 2)
				throw new CommunicationException(Velledex.EA.Entities.CommunicationError.InvalidUnitCode, this.LastCommand);

			this.CheckResponseCode(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
		}

		public void TrimLoopCurrentDacZero(float measuredCurrent)
		{
			Command45 command = new Command45(measuredCurrent);
			this.SendAndRead(command);

			// Code 9 means the loop current mode or value does not allow the trim; other codes
			// follow the 11, 3, 4 chain.
			if (command.ResponseCode == 9)
				throw new CommunicationException("Incorrect Loop Current Mode or Value.", CommunicationError.IncorrectLoopCurrentMode, LastCommand);

			this.CommonCheckResponseCode34And11(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
		}

		public void TrimLoopCurrentDacGain(float measuredCurrent)
		{
			Command46 command = new Command46(measuredCurrent);
			this.SendAndRead(command);

			if (command.ResponseCode == 9)
				throw new CommunicationException(CommunicationError.IncorrectLoopCurrentMode, this.LastCommand);

			this.CommonCheckResponseCode34And11(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
		}

		public void GetAdditionalTransmitterStatus(out StatusCodes status, out DetailedStatus detailedStatus, out ExtendedDeviceStatusCodes extendedStatus, out short deviceOperatingMode)
		{
			Command48 command = new Command48();
			this.SendAndRead(command);
			this.CheckResponseCode(command.ResponseCode);
			// The status is both returned and cached in DeviceStatus.
			status = (StatusCodes)command.StatusCode;
			this.DeviceStatus = status;
			detailedStatus = (DetailedStatus)command.DetailedStatus;
			extendedStatus = (ExtendedDeviceStatusCodes)command.ExtendedDeviceStatus;
			deviceOperatingMode = command.DeviceOperatingMode;
		}

		public DeviceVariableCode[] GetDynamicVariableAssignments()
		{
			Command50 command = new Command50();
			this.SendAndRead(command);
			this.CheckResponseCode(command.ResponseCode);

			// Always four entries, in order primary, secondary, tertiary, quaternary.
			DeviceVariableCode[] variables = new[]
			{							 
					(DeviceVariableCode)command.PrimaryVariableSelection,
					(DeviceVariableCode)command.SecondaryVariableSelection,
					(DeviceVariableCode) command.TertiaryVariableSelection,
					(DeviceVariableCode)command.QuaternaryVariableSelection
				};

			this.DeviceStatus = (StatusCodes)command.StatusCode;
			return variables;
		}

		public void SetDynamicVariableAssignments(DeviceVariableCode[] variableSelection)
		{
			if (variableSelection == null)
				throw new ArgumentNullException("variableSelection");

			// Primary variable is the mandatory one, so the given array should contain 4 items 
			if (variableSelection[0] == DeviceVariableCode.Undefined)
				throw new ArgumentOutOfRangeException("variableSelection");

			Command51 command = new Command51(variableSelection.Select(variable => (byte)variable).ToList());
			this.SendAndRead(command);

			if (command.ResponseCode == 2)
				throw new CommunicationException(CommunicationError.InvalidParameter, 51);

			this.CheckResponseCode(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
		}

		public void SetDeviceVariableUnits(DeviceVariableCode variableCode, UnitsCode variableUnit)
		{
			Command53 command = new Command53((byte)variableCode, variableUnit.Unit);
			this.SendAndRead(command);
			// Codes 11 and 12 are mapped to the variable-code and units-code errors before the
			// general check.
			switch (command.ResponseCode)
			{
				case 11:
					throw new CommunicationException(CommunicationError.InvalidDeviceVariableCode, this.LastCommand);
				case 12:
					throw new CommunicationException("Invalid Units Code.", CommunicationError.InvalidUnitCode, this.LastCommand);
				default:
					this.CheckResponseCode(command.ResponseCode);
					this.DeviceStatus = (StatusCodes)command.StatusCode;
					break;
			}
		}

		public virtual void GetDeviceVariableInformation(DeviceVariableCode deviceVariable, out int sensorSerialNumber,
			ref UnitsCode spanUnits, out float upperSensorLimit,
			out float lowerSensorLimit, out float dampingValue,
			out float minimumSpan, out short deviceVariableClassification)
		{
			Command54 command = new Command54((byte)deviceVariable);
			this.SendAndRead(command);

			// Code 2 is reported as InvalidParameter; the out values are assigned only after all
			// checks pass.
			this.CommonCheckResponseCode2(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
			sensorSerialNumber = command.DeviceVariableSensorSerialNumber;
			spanUnits.Unit = command.DeviceVariableUnits;
			upperSensorLimit = command.UpperSensorLimit;
			lowerSensorLimit = command.LowerSensorLimit;
			dampingValue = command.DampingValue;
			minimumSpan = command.MinimumSpan;
			deviceVariableClassification = command.DeviceVariableClassification;
		}

		public void SetDeviceVariableDampingValue(DeviceVariableCode deviceVariable, float dampingValue)
		{
			Command55 command = new Command55((byte)deviceVariable, dampingValue);
			this.SendAndRead(command);
			// Codes 2, 3 and 4 are mapped before the general check.
			this.CommonCheckResponseCode234Dv(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
		}

		public void SetDeviceVariable(DeviceVariableCode variable, DeviceVariableCommandCode code, UnitsCode units, float value, DeviceVariableStatus status)
		{
			Command79 command = new Command79Builder()
				.DeviceVariable((byte)variable, (byte)code)
				.DeviceVariableUnits(units.Unit)
				.DeviceVariableValue(value)
				.DeviceVariableStatus((byte)status)
				.Build();

			this.SendAndRead(command);

			// Codes 2 and 10 get their own errors before the general check.
			switch (command.ResponseCode)
			{
				case 2:
					throw new CommunicationException(CommunicationError.InvalidParameter, this.LastCommand);
				case 10:
					throw new CommunicationException(CommunicationError.InvalidDeviceVariableCode, this.LastCommand);
				default:
					this.CheckResponseCode(command.ResponseCode);
					this.DeviceStatus = (StatusCodes)command.StatusCode;
					break;
			}
		}

		public void GetDeviceVariableTrimPoints(DeviceVariableCode deviceVariable, ref UnitsCode variableUnits, out float lowerTrimPoint, out float upperTrimPoint)
		{
			Command80 command = new Command80((byte)deviceVariable);
			this.SendAndRead(command);
			// The outputs are assigned only on the default path; the other branches throw, so the
			// method never returns without setting them.
			switch (command.ResponseCode)
			{
				case 2:
					throw new CommunicationException(CommunicationError.InvalidParameter, this.LastCommand);
				case 6:
					throw new CommunicationException(CommunicationError.TrimPointReadError, this.LastCommand);
				default:
					this.CheckResponseCode(command.ResponseCode);
					this.DeviceStatus = (StatusCodes)command.StatusCode;
					variableUnits.Unit = command.DeviceVariableUnitsCode;
					lowerTrimPoint = command.DeviceVariableLowerTrimPoint;
					upperTrimPoint = command.DeviceVariableUpperTrimPoint;
					break;
			}
		}

		public void SetDeviceVariableTrimPoint(DeviceVariableCode deviceVariable, TrimPoint trimPoint, UnitsCode variableUnits, float trimPointValue)
		{
			int counter = 0;
			// A fresh command is built for every attempt, and a busy reply (32) repeats the
			// request at once with no delay.
			while (true)
			{
				Command82 command = new Command82Builder()
					.DeviceVariableCode((byte)deviceVariable, (byte)trimPoint)
					.DeviceVariableUnits(variableUnits.Unit)
					.DeviceVariableTrimPointValue(trimPointValue)
					.Build();

				this.SendAndRead(command);

				if (command.ResponseCode == 9)
				{
					throw new CommunicationException(CommunicationError.SelfCalibrationError, this.LastCommand);
				}
				else if (command.ResponseCode == 10)
				{
					throw new CommunicationException(CommunicationError.TrimCalibrationError, this.LastCommand);
				}
				else if (command.ResponseCode == 11)
				{
					throw new CommunicationException(CommunicationError.NonTrimCalibrationError, this.LastCommand);
				}
				else if (command.ResponseCode == 32)
				{
					// The counter is compared before it is incremented. With a limit of 30, the
					// first 30 busy replies are retried and the 31st throws DeviceBusyMessage.
					if (counter++ >= this.maxBusyCount)
					{
						throw new CommunicationException(Velledex.EA.Entities.CommunicationError.DeviceBusyMessage, this.LastCommand);
					}
				}
				else
				{
					// Codes 9, 10 and 11 were already mapped to calibration errors above;
					// everything else goes through the 2, 3, 4 chain.
					this.CommonCheckResponseCode234Dv(command.ResponseCode);
					this.DeviceStatus = (StatusCodes)command.StatusCode;
					break;
				}
			}
		}

		public void ResetDeviceVariableTrim(DeviceVariableCode deviceVariable)
		{
			int counter = 0;
			// Uses the same busy retry as SetDeviceVariableTrimPoint: up to 31 busy replies, the
			// last of which throws.
			while (true)
			{
				Command83 command = new Command83((byte)deviceVariable);
				this.SendAndRead(command);
				if (command.ResponseCode == 2)
				{
					throw new CommunicationException(CommunicationError.InvalidParameter, this.LastCommand);
				}
				else if (command.ResponseCode == 32)
				{
					if (counter++ >= this.maxBusyCount)
					{
						throw new CommunicationException(Velledex.EA.Entities.CommunicationError.DeviceBusyMessage, this.LastCommand);
					}
				}
				else
				{
					this.CheckResponseCode(command.ResponseCode);
					this.DeviceStatus = (StatusCodes)command.StatusCode;
					break;
				}
			}
		}

		public void GetBurstModeConfiguration(out ModeSelect burstModeSelect, out BurstCommandNumber commandNumber, DeviceVariableCode[] slots)
		{
			if (slots == null)
				throw new ArgumentNullException("slots");

			Command105 command105 = new Command105();
			this.SendAndRead(command105);
			this.CheckResponseCode(command105.ResponseCode);
			this.DeviceStatus = (StatusCodes)command105.StatusCode;
			burstModeSelect = (ModeSelect)command105.BurstModeControl;
			commandNumber = (BurstCommandNumber)command105.CommandNumber;
			// The caller's array must have at least four elements; fewer throws
			// IndexOutOfRangeException after the command has already succeeded.
			slots[0] = (DeviceVariableCode)command105.DeviceVariableAssignedToSlot0;
			slots[1] = (DeviceVariableCode)command105.DeviceVariableAssignedToSlot1;
			slots[2] = (DeviceVariableCode)command105.DeviceVariableAssignedToSlot2;
			slots[3] = (DeviceVariableCode)command105.DeviceVariableAssignedToSlot3;
		}

		public void SetBurstDeviceVariables(DeviceVariableCode[] variables)
		{
			if (variables == null)
				throw new ArgumentNullException("variables");

			// Each variable code is sent as one byte, in array order; code 2 in the reply becomes
			// InvalidParameter.
			Command107 command = new Command107(variables.Select(variable => (byte)variable).ToList());
			this.SendAndRead(command);
			this.CommonCheckResponseCode2(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
		}
		
		public void SetBurstModeCommandNumber(BurstCommandNumber number)
		{
			Command108 command = new Command108((byte)number);
			this.SendAndRead(command);
			// Code 2 is reported as InvalidParameter, other codes go through the general check.
			this.CommonCheckResponseCode2(command.ResponseCode);
			this.DeviceStatus = (StatusCodes)command.StatusCode;
		}

		#endregion
	}
}
