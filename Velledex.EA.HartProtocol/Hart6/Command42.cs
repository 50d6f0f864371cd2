namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Perform master reset command number 42 (142)
	/// </summary>
	public class Command42 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command42 class
		/// </summary>
		public Command42()
		{
			// No request data.
			this.Request = HartHelper.CreateRequest(42, 0);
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
