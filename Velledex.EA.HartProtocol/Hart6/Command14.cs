namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Read primary variable sensor information – response
	/// contains sensor serial number, units, upper, lower limit and minimum span
	/// Command number 14 (114)
	/// </summary>
	public class Command14 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command14 class
		/// </summary>
		public Command14()
		{
			// A read with no request data; the reply holds serial number, units and three limits.
			this.Request = HartHelper.CreateRequest(14, 0);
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
		/// Gets the 24 bit serial number from the response body made up of 3 
		/// interlaced bytes.
		/// </summary>
		public int PvSensorSerialNumber
		{
			get
			{
				// Three bytes, most significant first, form a 24-bit value; for example 0x01,
				// 0x02, 0x03 gives 0x010203, which is 66051.
				return (this.Response[10] << 16 | this.Response[11] << 8 | this.Response[12]);
			}
		}

		/// <summary>
		/// Gets the byte value of the units code from the response body
		/// </summary>
		public byte UnitsCode
		{
			get
			{
				// The units code applies to the three float limits that follow it.
				return this.Response[13];
			}
		}

		/// <summary>
		/// Gets the float upper limit of PV value sensor from the response body
		/// </summary>
		public float PvUpperSensorLimit
		{
			get
			{
				// Each float takes four bytes, so the limits sit at offsets 14, 18 and 22 with no
				// gaps.
				return HartHelper.ExtractFloat(this.Response, 14);
			}
		}

		/// <summary>
		/// Gets the float lower limit of PV value sensor from the response body
		/// </summary>
		public float PvLowerSensorLimit
		{
			get
			{
				return HartHelper.ExtractFloat(this.Response, 18);
			}
		}

		/// <summary>
		/// Gets the float minimum span of PV value sensor from the response body
		/// </summary>
		public float PvMinimumSensorSpan
		{
			get
			{
				return HartHelper.ExtractFloat(this.Response, 22);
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
