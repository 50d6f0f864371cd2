namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Perform self test command number 41 (141)
	/// </summary>
	public class Command41 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command41 class
		/// </summary>
		public Command41()
		{
			// No request data; the result is reported only through the response and status codes.
			this.Request = HartHelper.CreateRequest(41, 0);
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
			// Only the response code is checked here.
			ErrorChecker.CheckResponseCode(this.ResponseCode, this.Errors);
		}
	}
}
