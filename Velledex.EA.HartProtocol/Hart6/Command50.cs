namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Read dynamic variable assignments command number 50 (150)
	/// </summary>
	public class Command50 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command50 class
		/// </summary>
		public Command50()
		{
			// A read with no request data.
			this.Request = HartHelper.CreateRequest(50, 0);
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
		/// Gets the byte value of primary variable selection code from the response body
		/// </summary>
		public byte PrimaryVariableSelection
		{
			get
			{
				// Offsets 10 to 13 hold the four selection codes in order; a reply shorter than 14
				// bytes makes these getters fail.
				return this.Response[10];
			}
		}

		/// <summary>
		/// Gets the byte value of secondary variable selection code from the response body
		/// </summary>
		public byte SecondaryVariableSelection
		{
			get
			{
				return this.Response[11];
			}
		}

		/// <summary>
		/// Gets the byte value of tertiary variable selection code from the response body
		/// </summary>
		public byte TertiaryVariableSelection
		{
			get
			{
				return this.Response[12];
			}
		}

		/// <summary>
		/// Gets the byte value of quaternary variable selection code from the response body
		/// </summary>
		public byte QuaternaryVariableSelection
		{
			get
			{
				return this.Response[13];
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
