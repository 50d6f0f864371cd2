namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Write Message command number 17 (117)
	/// </summary>
	public class Command17 : BaseProtocolCommand
	{
		/// <summary>
		/// Maximum lenght of message
		/// </summary>
		private const int maxMessageLength = 32;

		/// <summary>
		/// Initializes a new instance of the Command17 class, with parameters
		/// </summary>
		/// <param name="message">Message.</param>
		public Command17(string message)
		{
			// Twenty-four data bytes hold the packed message.
			this.Request = HartHelper.CreateRequest(17, 24);
			this.Message = message;
		}

		/// <summary>
		/// Gets or sets the message ASCII string from the response
		/// </summary>
		public string Message
		{
			get
			{
				// The getter reads the device's echo in the reply, not the request written by the
				// setter.
				return HartHelper.UnpackAsciiString(this.Response, 10, 24);
			}

			set
			{
				// The text is cut or padded to 32 characters before being packed into the 24
				// request bytes at offset 8.
				HartHelper.PackAsciiString(HartHelper.SetPackStringLength(value, maxMessageLength), this.Request, 8);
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
			ErrorChecker.CheckResponseCode(this.ResponseCode, this.Errors);
		}
	}
}
