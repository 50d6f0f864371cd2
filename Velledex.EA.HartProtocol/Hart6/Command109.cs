namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Burst mode control command number 109 (209)
	/// </summary>
	public class Command109 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command109 class
		/// </summary>
		internal Command109()
		{
			// One data byte for the burst mode code; this instance leaves it at whatever
			// CreateRequest put there.
			this.Request = HartHelper.CreateRequest(109, 1);
		}

		/// <summary>
		/// Initializes a new instance of the Command109 class, with parameters
		/// </summary>
		/// <param name="burstMode"> Burst mode</param>
		public Command109(byte burstMode)
		{
			this.Request = HartHelper.CreateRequest(109, 1);
			this.BurstModeSelectCode = burstMode;
		}

		/// <summary>
		/// Gets or sets the byte value of burst mode code
		/// </summary>
		public byte BurstModeSelectCode
		{
			get
			{
				// Reads the echoed code from the reply, not the value written into the request.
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
			// Code 2 is reported here as an invalid selection before the general checker sees it,
			// so the general mapping of 2 never applies to this command.
			if (this.ResponseCode == 2)
			{
				this.Errors.Add(new ProtocolError("InvalidSelection", this.ResponseCode));
			}
			else
			{
				ErrorChecker.CheckResponseCode(this.ResponseCode, this.Errors);
			}
		}
	}
}
