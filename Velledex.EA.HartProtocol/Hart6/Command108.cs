namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Get/Set burst mode command number 108 (208)
	/// </summary>
	public class Command108 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command108 class
		/// </summary>
		internal Command108()
		{
			// One data byte holds the burst command number; this instance starts at 1.
			this.Request = HartHelper.CreateRequest(108, 1);
			this.BurstCommandNumber = 1;
		}

		/// <summary>
		/// Initializes a new instance of the Command108 class, with parameters
		/// </summary>
		/// <param name="burstCommandNum">Number of burst command</param>
		public Command108(byte burstCommandNum)
		{
			this.Request = HartHelper.CreateRequest(108, 1);
			this.BurstCommandNumber = burstCommandNum;
		}

		/// <summary>
		/// Gets or sets the byte number of burst command
		/// </summary>
		public byte BurstCommandNumber
		{
			get
			{
				// The getter reads the device's echo in the reply at offset 10, while the setter
				// writes the request at offset 8, so the two can differ until a reply arrives.
				return this.Response[10];
			}

			set
			{
				this.Request[8] = value;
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
		/// Gets the byte value of slave status code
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
			// This command is also checked with CheckResponseCode2.
			ErrorChecker.CheckResponseCode2(this.ResponseCode, this.Errors);
		}
	}
}
