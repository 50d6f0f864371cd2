namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Scale loop current command number 46 (146)
	/// </summary>
	public class Command46 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command46 class
		/// </summary>
		internal Command46()
		{
			// Four data bytes hold the measured current in milliamperes.
			this.Request = HartHelper.CreateRequest(46, 4);
		}

		/// <summary>
		/// Initializes a new instance of the Command46 class, with parameters
		/// </summary>
		/// <param name="measuredCurrentMa">Current</param>
		public Command46(float measuredCurrentMa)
		{
			this.Request = HartHelper.CreateRequest(46, 4);
			this.MeasuredCurrentMa = measuredCurrentMa;
		}

		/// <summary>
		/// Gets or sets the current in milliampers
		/// </summary>
		public float MeasuredCurrentMa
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
			// Uses the same loop-current checker as command 45.
			ErrorChecker.CheckLoopResponceCode(this.ResponseCode, this.Errors);
		}
	}
}
