namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Trim loop current command number 45 (145)
	/// </summary>
	public class Command45 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command45 class
		/// </summary>
		internal Command45()
		{
			// Four data bytes hold the measured current as a float.
			this.Request = HartHelper.CreateRequest(45, 4);
		}

		/// <summary>
		/// Initializes a new instance of the Command45 class, with parameters
		/// </summary>
		/// <param name="measuredCurrent">Current</param>
		public Command45(float measuredCurrent)
		{
			this.Request = HartHelper.CreateRequest(45, 4);
			this.MeasuredCurrent = measuredCurrent;
		}

		/// <summary>
		/// Gets or sets the current
		/// </summary>
		public float MeasuredCurrent
		{
			get
			{
				// Reads the value the device echoes in the reply.
				return HartHelper.ExtractFloat(this.Response, 10);
			}

			set
			{
				HartHelper.InsertFloat(this.Request, 8, value);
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
			// Trim replies are checked with CheckLoopResponceCode, as is command 46.
			ErrorChecker.CheckLoopResponceCode(this.ResponseCode, this.Errors);
		}
	}
}
