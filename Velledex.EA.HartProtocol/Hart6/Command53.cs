namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Write device varibale units command number 53 (153)
	/// </summary>
	public class Command53 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command53 class
		/// </summary>
		internal Command53()
		{
			// Two data bytes, the variable and its units, both starting at 251.
			this.Request = HartHelper.CreateRequest(53, 2);
			this.DeviceVariable = 251;
			this.DeviceVariableUnits = 251;
		}

		/// <summary>
		/// Initializes a new instance of the Command53 class, with parameters
		/// </summary>
		/// <param name="deviceVariable">Number of device variable</param>
		/// <param name="unit">Units</param>
		public Command53(byte deviceVariable, byte unit)
		{
			this.Request = HartHelper.CreateRequest(53, 2);
			this.DeviceVariable = deviceVariable;
			this.DeviceVariableUnits = unit;
		}

		/// <summary>
		/// Gets or sets the device variable selected
		/// </summary>
		public byte DeviceVariable
		{
			get
			{
				return this.Response[10];
			}

			set
			{
				// The variable code sits at offset 8 and its units code at offset 9.
				this.Request[8] = value;
			}
		}

		/// <summary>
		/// Gets or sets the byte value of units
		/// </summary>
		public byte DeviceVariableUnits
		{
			get
			{
				// Reads the units code the device echoes in the reply.
				return this.Response[11];
			}

			set
			{
				this.Request[9] = value;
			}
		}

		/// <summary>
		/// Gets the byte value of slave response code
		/// </summary>
		public byte ResponseCode
		{
			get
			{
				return HartHelper.SafeGetByte(this.Response, 8);
			}
		}

		/// <summary>
		/// Gets the byte value of slave stu code
		/// </summary>
		public byte StatusCode
		{
			get
			{
				return this.Response[9];
			}
		}

		/// <summary>
		/// Checks the response code of the reply for errors and adds the errors to
		/// the list of errors contained in the Errors property.
		/// </summary>
		public override void CheckErrors()
		{
			// Code 11 means an invalid variable and 12 means invalid units for this command; other
			// codes go to the general checker.
			switch (this.ResponseCode)
			{
				case 11:
					this.Errors.Add(new ProtocolError("InvalidDeviceVariableCode", this.ResponseCode));
					break;
				case 12:
					this.Errors.Add(new ProtocolError("InvalidUnitsSelection", this.ResponseCode));
					break;
				default:
					ErrorChecker.CheckResponseCode(this.ResponseCode, this.Errors);
					break;
			}
		}
	}
}
