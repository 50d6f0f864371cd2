namespace Velledex.EA.HartProtocol.Hart6
{
	using System;

	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Write long tag command number 22 (122)
	/// </summary>
	public class Command22 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command22 class, with parameters
		/// </summary>
		/// <param name="longTag">Long tag.</param>
		public Command22(string longTag)
		{
			// Thirty-two data bytes hold the long tag as plain bytes.
			this.Request = HartHelper.CreateRequest(22, 32);
			this.LongTag = longTag;
		}

		/// <summary>
		/// Gets or sets the long tag ASCII string from the response
		/// </summary>
		public string LongTag
		{
			get
			{
				return HartHelper.UnpackString(this.Response, 10, 32);
			}

			set
			{
				// Null passes this check and goes on to PackString; only text longer than 32
				// characters is refused.
				if (value != null && value.Length > 32)
				{
					throw new ArgumentException("String is too long.", "value");
				}

				// Written with PackString, the plain-byte form that Command20 reads back with
				// UnpackString.
				HartHelper.PackString(value, this.Request, 8);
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
