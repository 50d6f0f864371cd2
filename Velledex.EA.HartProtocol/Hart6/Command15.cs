namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Read output information of primary variable command number 15 (115)
	/// read alarm/saturation direction, transfer function, range units and
	/// upper/lower range values, also damping value, write protect,private
	/// lable distributor code, analog channel flags.
	/// </summary>
	public class Command15 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command15 class
		/// </summary>
		public Command15()
		{
			// A read with no request data; the reply lays out codes, three floats and three
			// trailing bytes.
			this.Request = HartHelper.CreateRequest(15, 0);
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
		/// Gets the byte value of alarm/saturation direction code from the response body
		/// </summary>
		public byte AnalogAlarmDirection
		{
			get
			{
				// Offsets 10 to 12 hold three one-byte codes before the first float.
				return this.Response[10];
			}
		}

		/// <summary>
		/// Gets the byte value of transfer function code from the response body
		/// </summary>
		public byte PvTransferFunctionCode
		{
			get
			{
				return this.Response[11];
			}
		}

		/// <summary>
		/// Gets the byte value of range units id code from the response body
		/// </summary>
		public byte PvRangeUnitsCode
		{
			get
			{
				return this.Response[12];
			}
		}

		/// <summary>
		/// Gets the float upper range value from the response body
		/// </summary>
		public float PvUpperRangeValue
		{
			get
			{
				// The three floats take four bytes each at offsets 13, 17 and 21, so the values
				// after them start at 25.
				return HartHelper.ExtractFloat(this.Response, 13);
			}
		}

		/// <summary>
		/// Gets the float lower range value from the response body
		/// </summary>
		public float PvLowerRangeValue
		{
			get
			{
				return HartHelper.ExtractFloat(this.Response, 17);
			}
		}

		/// <summary>
		/// Gets the float damping value in seconds from the response body
		/// </summary>
		public float PvDampingValueSeconds
		{
			get
			{
				return HartHelper.ExtractFloat(this.Response, 21);
			}
		}

		/// <summary>
		/// Gets the byte value of write protect code from the response body
		/// </summary>
		public byte WriteProtectCode
		{
			get
			{
				// Bytes 25, 26 and 27 follow the damping float directly; moving any float offset
				// shifts these too.
				return this.Response[25];
			}
		}

		/// <summary>
		/// Gets the byte value of private label distributor code from the response body
		/// </summary>
		public byte PrivateLabelDistributorCode
		{
			get
			{
				return this.Response[26];
			}
		}

		/// <summary>
		/// Gets the byte value of analog channel flags from the response body
		/// </summary>
		public byte PvAnalogChannelFlags
		{
			get
			{
				// This is the last byte read from this reply.
				return this.Response[27];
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
