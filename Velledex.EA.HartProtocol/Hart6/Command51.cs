namespace Velledex.EA.HartProtocol.Hart6
{
	using System.Collections.Generic;

	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Write dynamic variable assignments command number 51 (151)
	/// </summary>
	public class Command51 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command51 class
		/// </summary>
		internal Command51()
		{
			// Four data bytes, all starting at 251.
			this.Request = HartHelper.CreateRequest(51, 4);
			this.VariableAssignments = new DeviceByteList(this.Request, this.Response);
			for (int index = 0; index < this.VariableAssignments.Count; index++)
			{
				this.VariableAssignments[index] = 251;
			}
		}

		/// <summary>
		/// Initializes a new instance of the Command51 class, with parameters.
		/// </summary>
		/// <param name="deviceVariables">
		/// List of up to four Device Variables.
		/// </param>
		public Command51(IList<byte> deviceVariables)
		{
			// At most four assignments are sent; extra entries are ignored, and a shorter list
			// gives a shorter request.
			this.Request = HartHelper.CreateRequest(51, (byte)System.Math.Min(4, deviceVariables.Count));
			this.VariableAssignments = new DeviceByteList(this.Request, this.Response);
			for (int index = 0; index < this.VariableAssignments.Count; index++)
			{
				// The loop stops at the list's count, which never exceeds deviceVariables.Count,
				// so the input index stays in range.
				this.VariableAssignments[index] = deviceVariables[index];
			}
		}

		/// <summary>
		/// Gets the list of device variables.
		/// </summary>
		public IList<byte> VariableAssignments { get; private set; }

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
			// Uses CheckResponseCode2, the same checker as command 107.
			ErrorChecker.CheckResponseCode2(this.ResponseCode, this.Errors);
		}
	}
}
