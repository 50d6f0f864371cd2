namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Write primary variable range units command number 44 (144)
	/// </summary>
	public class Command44 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command44 class
		/// </summary>
		internal Command44()
		{
			// One data byte holds the units code; this instance starts at 251.
			this.Request = HartHelper.CreateRequest(44, 1);
			this.PrimaryVariableUnit = 251;
		}

		/// <summary>
		/// Initializes a new instance of the Command44 class, with parameters
		/// </summary>
		/// <param name="primaryVariableUnit">unit of PV</param>
		public Command44(byte primaryVariableUnit)
		{
			this.Request = HartHelper.CreateRequest(44, 1);
			this.PrimaryVariableUnit = primaryVariableUnit;
		}

		/// <summary>
		/// Gets or sets the byte value of unit of primary variable in response body
		/// </summary>
		public byte PrimaryVariableUnit
		{
			get
			{
				// Reads the units code the device echoes in the reply.
				return this.Response[10];
			}

			set
			{
				this.Request[8] = value;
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
			// Code 2 means invalid units for this command and is mapped before the general
			// checker.
			if (this.ResponseCode == 2)
			{
				this.Errors.Add(new ProtocolError("InvalidUnitsSelection", this.ResponseCode));
			}
			else
			{
				ErrorChecker.CheckResponseCode(this.ResponseCode, this.Errors);
			}
		}
	}
}
