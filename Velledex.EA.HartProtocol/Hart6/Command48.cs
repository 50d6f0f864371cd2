namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Read additional device status command number 48 (148)
	/// </summary>
	public class Command48 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command48 class
		/// </summary>
		public Command48()
		{
			// No request data.
			this.Request = HartHelper.CreateRequest(48, 0);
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
		/// Gets detailed status bytes
		/// </summary>
		/// <remarks>
		/// Test devices for extended device status codes. If
		/// Additional Device Status command is supported (Cmd 48), the
		/// first bit of the extended device status code shall indicate
		/// whether or not devices is malfunctioning (1=malfunction).
		/// Other bits may be used for vendor specific status indication.
		/// Also, Cmd 48 returns the device's operating mode.
		/// </remarks>
		public long DetailedStatus
		{
			get
			{
				// Bytes 10 to 15 form a single 48-bit value, with byte 10 as the most significant
				// byte. The shifts are done on long, so each byte keeps its own bit positions and
				// the result is never negative.
				return (long)this.Response[10] << 40 | (long)this.Response[11] << 32
					   | (long)this.Response[12] << 24 | (long)this.Response[13] << 16 | (long)this.Response[14] << 8 | this.Response[15];
			}
		}

		/// <summary>
		/// Gets extended device status
		/// </summary>
		/// <remarks>
		/// See DetailedStatus () summary for more information.
		/// </remarks>
		public byte ExtendedDeviceStatus
		{
			get
			{
				// Byte 16 follows the six status bytes.
				return this.Response[16];
			}
		}

		/// <summary>
		/// Gets device operating mode
		/// </summary>
		/// <remarks>
		/// See DetailedStatus summary for more information on what it means to have a device operating
		/// mode in non-normal mode.
		/// </remarks>
		public byte DeviceOperatingMode
		{
			get
			{
				// Byte 17 follows the extended status byte.
				return this.Response[17];
			}
		}

		/// <summary>
		/// Checks the response code of the reply for errors and adds the errors to
		/// the list of errors contained in the Errors property.
		/// </summary>
		public override void CheckErrors()
		{
			ErrorChecker.CheckResponseCode(this.ResponseCode, this.Errors);
		}
	}
}
