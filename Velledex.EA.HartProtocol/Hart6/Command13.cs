namespace Velledex.EA.HartProtocol.Hart6
{
	using System;

	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Read device tag, descriptor, date command number 13 (113)
	/// </summary>
	public class Command13 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command13 class
		/// </summary>
		public Command13()
		{
			// A read with no request data; the reply carries tag, descriptor and date.
			this.Request = HartHelper.CreateRequest(13, 0);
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
		/// Gets the tag ASCII string from the response
		/// </summary>
		public string Tag
		{
			get
			{
				// Six packed bytes at offset 10 hold the tag.
				return HartHelper.UnpackAsciiString(this.Response, 10, 6);
			}
		}

		/// <summary>
		/// Gets the descriptor ASCII string from the response
		/// </summary>
		public string Descriptor
		{
			get
			{
				// Twelve packed bytes at offset 16 follow the tag and hold the descriptor.
				return HartHelper.UnpackAsciiString(this.Response, 16, 12);
			}
		}

		/// <summary>
		/// Gets the date object from the response
		/// interlaced bytes which represents year, month and day, in that order.
		/// </summary>
		public DateTime Date
		{
			get
			{
				// Bytes 28, 29 and 30 hold day, month and year minus 1900; for example 15, 6, 104
				// gives 15 June 2004. A zero day or month makes the DateTime constructor throw.
				return new DateTime(this.Response[30] + 1900, this.Response[29], this.Response[28]);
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
