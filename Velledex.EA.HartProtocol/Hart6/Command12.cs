namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Read Message command number 12 (112)
	/// </summary>
	public class Command12 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command12 class
		/// </summary>
		public Command12()
		{
			// A read with no request data.
			this.Request = HartHelper.CreateRequest(12, 0);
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
		/// Gets the message ASCII string from the response
		/// </summary>
		public string Message
		{
			get
			{
				// Unpacks 24 bytes starting after the response and status bytes at offsets 8 and
				// 9.
				return HartHelper.UnpackAsciiString(this.Response, 10, 24);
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
