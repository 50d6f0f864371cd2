namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Read long tag command number 20 (120)
	/// </summary>
	public class Command20 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command20 class
		/// </summary>
		public Command20()
		{
			// A read with no request data.
			this.Request = HartHelper.CreateRequest(20, 0);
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
		/// Gets the long tag ASCII string from the response
		/// </summary>
		public string LongTag
		{
			get
			{
				// The long tag is read with UnpackString, not the packed ASCII helper, over 32
				// bytes at offset 10.
				return HartHelper.UnpackString(this.Response, 10, 32);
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
