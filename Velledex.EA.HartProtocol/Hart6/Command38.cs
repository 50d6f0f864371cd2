namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Reset Configuration Changed Flag command number 38 (138)
	/// </summary>
	public class Command38 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command38 class
		/// </summary>
		public Command38()
		{
			// No request data; the command only clears the flag.
			this.Request = HartHelper.CreateRequest(38, 0);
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
			// Only the response code is checked.
			ErrorChecker.CheckResponseCode(this.ResponseCode, this.Errors);
		}
	}
}
