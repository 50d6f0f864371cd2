namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Enter/Exit fixed current mode command number 40 (140)
	/// </summary>
	public class Command40 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command40 class
		/// </summary>
		internal Command40()
		{
			// Four data bytes hold the current level as a float; this instance leaves it unset.
			this.Request = HartHelper.CreateRequest(40, 4);
		}

		/// <summary>
		/// Initializes a new instance of the Command40 class, with parameters
		/// </summary>
		/// <param name="fixedCurrentLevel">Fixed current level</param>
		public Command40(float fixedCurrentLevel)
		{
			this.Request = HartHelper.CreateRequest(40, 4);
			this.FixedCurrentLevel = fixedCurrentLevel;
		}

		/// <summary>
		/// Gets or sets the parameter of fixed current level
		/// </summary>
		public float FixedCurrentLevel
		{
			get
			{
				// Reads the level the device echoes in the reply, which may differ from the one
				// requested.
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
			// Fixed current replies use CheckResponseCode34And11 rather than the general checker.
			ErrorChecker.CheckResponseCode34And11(this.ResponseCode, this.Errors);
		}
	}
}
