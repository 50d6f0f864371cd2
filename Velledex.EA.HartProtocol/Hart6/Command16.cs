namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Read final assembly number command number 16 (116)
	/// </summary>
	public class Command16 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command16 class
		/// </summary>
		public Command16()
		{
			// A read with no request data.
			this.Request = HartHelper.CreateRequest(16, 0);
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
		/// Gets the 24 bit final assembly number from the response
		/// body made up of 3 interlaced bytes.
		/// </summary>
		public int FinalAssemblyNumber
		{
			get
			{
				// Three bytes, most significant first, form the 24-bit number; 0x00, 0x01, 0x00
				// gives 256.
				return (this.Response[10] << 16 | this.Response[11] << 8 | this.Response[12]);
			}
		}

		/// <summary>
		/// Checks the response code of the reply for errors and adds the errors to
		/// the list of errors contained in the Errors property.
		/// </summary>
		public override void CheckErrors()
		{
			// Only the response code is checked; the assembly number bytes are not validated here.
			ErrorChecker.CheckResponseCode(this.ResponseCode, this.Errors);
		}
	}
}
