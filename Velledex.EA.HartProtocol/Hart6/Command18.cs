namespace Velledex.EA.HartProtocol.Hart6
{
	using System;

	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Write device tag, descriptor, date command number 18 (118)
	/// </summary>
	public class Command18 : BaseProtocolCommand
	{
		/// <summary>
		/// Maximum lenght descriptor
		/// </summary>
		private const int maxDeacriptorLength = 16;

		/// <summary>
		/// Initializes a new instance of the Command18 class, with parameters
		/// </summary>
		/// <param name="tag">HART tag.</param>
		/// <param name="descriptor">Descriptor.</param>
		/// <param name="date">Date.</param>
		public Command18(string tag, string descriptor, DateTime date)
		{
			// Twenty-one data bytes: six for the tag, twelve for the descriptor and three for the
			// date.
			this.Request = HartHelper.CreateRequest(18, 21);
			this.Tag = tag;
			this.Descriptor = descriptor;
			this.Date = date;
		}

		/// <summary>
		/// Gets or sets the tag ASCII string from the response
		/// </summary>
		public string Tag
		{
			get
			{
				return HartHelper.UnpackAsciiString(this.Response, 10, 6);
			}

			set
			{
				// The tag is cut or padded to eight characters and packed into six bytes at offset
				// 8.
				HartHelper.PackAsciiString(HartHelper.SetPackStringLength(value, 8), this.Request, 8);
			}
		}

		/// <summary>
		/// Gets or sets the descriptor ASCII string from the response
		/// </summary>
		public string Descriptor
		{
			get
			{
				// The offset here is maxDeacriptorLength, which equals 16, the descriptor offset
				// that Command13 uses.
				return HartHelper.UnpackAsciiString(this.Response, maxDeacriptorLength, 12);
			}

			set
			{
				// The descriptor is cut or padded to 16 characters and packed into twelve bytes at
				// offset 14, right after the tag.
				HartHelper.PackAsciiString(HartHelper.SetPackStringLength(value, maxDeacriptorLength), this.Request, 14);
			}
		}

		/// <summary>
		/// Gets or sets the date.
		/// </summary>
		public DateTime Date
		{
			get
			{
				return new DateTime(1900 + this.Response[30], this.Response[29], this.Response[28]);
			}

			set
			{
				// Day, month and year minus 1900 fill offsets 26 to 28; a year outside 1900 to
				// 2155 does not fit the byte and wraps.
				this.Request[26] = (byte)value.Day;
				this.Request[27] = (byte)value.Month;
				this.Request[28] = (byte)(value.Year - 1900);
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
			ErrorChecker.CheckResponseCode(this.ResponseCode, this.Errors);
		}
	}
}
