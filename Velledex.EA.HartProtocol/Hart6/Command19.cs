namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Write final assembler number command number 19 (119)
	/// </summary>
	public class Command19 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command19 class, with parameters.
		/// </summary>
		/// <param name="finalAssemblyNumber">Final assembly number</param>
		public Command19(int finalAssemblyNumber)
		{
			// Three data bytes hold the 24-bit number.
			this.Request = HartHelper.CreateRequest(19, 3);
			this.FinalAssemblyNumber = finalAssemblyNumber;
		}

		/// <summary>
		/// Gets or sets the 24 bit final assembly number from the response
		/// body made up of 3 interlaced bytes.
		/// </summary>
		public int FinalAssemblyNumber
		{
			get
			{
				// Reads the echoed number from the reply, most significant byte first.
				return (this.Response[10] << 16 | this.Response[11] << 8 | this.Response[12]);
			}

			set
			{
				// Most significant byte first; only the low 24 bits are sent, for example 0x123456
				// gives 0x12, 0x34, 0x56.
				this.Request[8] = (byte)(value >> 16);
				this.Request[9] = (byte)((value >> 8) & 0xFF);
				this.Request[10] = (byte)(value & 0xFF);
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
