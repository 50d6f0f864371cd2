namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Write primary variable range values command number 35 (135)
	/// </summary>
	public class Command35 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command35 class
		/// </summary>
		internal Command35()
		{
			this.CreateRequest();
		}

		/// <summary>
		/// Initializes a new instance of the Command35 class, with parameters
		/// </summary>
		/// <param name="lowerRange">Lower range value.</param>
		/// <param name="upperRange">Upper range value.</param>
		/// <param name="units">Units.</param>
		public Command35(float lowerRange, float upperRange, byte units)
		{
			this.CreateRequest();
			// The setters write to fixed offsets, so the order of these three assignments has no
			// effect on the result.
			this.Units = units;
			this.PrimaryVariableLowerRange = lowerRange;
			this.PrimartVariableUpperRange = upperRange;
		}

		/// <summary>
		/// Create request command 35 (135)
		/// </summary>
		private void CreateRequest()
		{
			// Nine data bytes: one units byte and two four-byte floats.
			this.Request = HartHelper.CreateRequest(35, 9);
		}

		/// <summary>
		/// Gets or sets the units code, which is the first byte.
		/// </summary>
		public byte Units
		{
			get
			{
				return this.Response[10];
			}

			set
			{
				this.Request[8] = value;
			}
		}

		/// <summary>
		/// Gets or sets lower range value in response body. It is 4 bytes
		/// long.
		/// </summary>
		public float PrimaryVariableLowerRange
		{
			get
			{
				// The lower range is the second float in the reply, at offset 15.
				return HartHelper.ExtractFloat(this.Response, 15);
			}

			set
			{
				// In the request the lower range is the second float, at offset 13, after the
				// upper range at offset 9.
				HartHelper.InsertFloat(this.Request, 13, value);
			}
		}

		/// <summary>
		/// Gets or sets upper range value in response body.  It is 4 bytes
		/// long.
		/// </summary>
		public float PrimartVariableUpperRange
		{
			get
			{
				// The upper range is the first float after the units byte, at offset 11 in the
				// reply.
				return HartHelper.ExtractFloat(this.Response, 11);
			}

			set
			{
				// In the request the upper range comes first, at offset 9, right after the units
				// byte.
				HartHelper.InsertFloat(this.Request, 9, value);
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
			// Codes 9 to 12 and 29 are range errors specific to this command; all other codes go
			// to the general checker.
			switch (this.ResponseCode)
			{
				case 9:
					this.Errors.Add(new ProtocolError("LowerRangeValueTooHigh", this.ResponseCode));
					break;
				case 10:
					this.Errors.Add(new ProtocolError("LowerRangeValueTooLow", this.ResponseCode));
					break;
				case 11:
					this.Errors.Add(new ProtocolError("UpperRangeValueTooHigh", this.ResponseCode));
					break;
				case 12:
					this.Errors.Add(new ProtocolError("UpperRangeValueTooLow", this.ResponseCode));
					break;
				case 29:
					// Upper and lower values were each accepted, but the span between them is too
					// small.
					this.Errors.Add(new ProtocolError("SpanTooSmall", this.ResponseCode));
					break;
				default:
					ErrorChecker.CheckResponseCode(this.ResponseCode, this.Errors);
					break;
			}
		}
	}
}
