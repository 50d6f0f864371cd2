namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Write primary variable damping value command number 34 (134)
	/// </summary>
	public class Command34 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command34 class
		/// </summary>
		internal Command34()
		{
			this.CreateRequest();
		}

		/// <summary>
		/// Create request command 34 (134)
		/// </summary>
		private void CreateRequest()
		{
			// Four data bytes hold one float.
			this.Request = HartHelper.CreateRequest(34, 4);
		}

		/// <summary>
		/// Initializes a new instance of the Command34 class with parameters
		/// </summary>
		/// <param name="dampingValueSec">Damping in seconds</param>
		public Command34(float dampingValueSec)
		{
			this.CreateRequest();
			this.PrimaryVariableDampingValueSec = dampingValueSec;
		}

		/// <summary>
		/// Gets or sets the damping value in seconds. It is 4 bytes long.
		/// </summary>
		public float PrimaryVariableDampingValueSec
		{
			get
			{
				// Reads the damping value the device echoes in the reply.
				return HartHelper.ExtractFloat(this.Response, 10);
			}

			set
			{
				HartHelper.InsertFloat(this.Request, 8, value);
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
			// Codes 2, 3 and 4 have meanings specific to this command and are mapped here before
			// the general checker.
			switch (this.ResponseCode)
			{
				case 2:
					this.Errors.Add(new ProtocolError("InvalidSelection", this.ResponseCode));
					break;
				case 3:
					// The device refused a damping value above what it accepts.
					this.Errors.Add(new ProtocolError("PassedParameterTooLarge", this.ResponseCode));
					break;
				case 4:
					// The device refused a damping value below what it accepts.
					this.Errors.Add(new ProtocolError("PassedParameterTooSmall", this.ResponseCode));
					break;
				default:
					// Any other code goes to the general checker.
					ErrorChecker.CheckResponseCode(this.ResponseCode, this.Errors);
					break;
			}
		}
	}
}
