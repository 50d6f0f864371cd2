namespace Velledex.EA.HartProtocol.Hart6
{
	using System.Collections;
	using System.Collections.Generic;

	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Initiate/Stop Variable Burst Messages 107 (207)
	/// </summary>
	public class Command107 : BaseProtocolCommand
	{
		/// <summary>
		/// Initializes a new instance of the Command107 class
		/// </summary>
		internal Command107()
		{
			// The request carries a four-byte data field, so the assignment list built from it has
			// four slots.
			this.Request = HartHelper.CreateRequest(107, 4);
			this.BurstDeviceVariableAssignments = new DeviceByteList(this.Request, this.Response);
			for (int index = 0; index < this.BurstDeviceVariableAssignments.Count; index++)
			{
				// Every slot starts at 250 so an instance made here sends a defined value in all
				// four positions.
				this.BurstDeviceVariableAssignments[index] = 250;
			}
		}

		/// <summary>
		/// Initializes a new instance of the Command107 class, with parameters.
		/// </summary>
		/// <param name="burstVariables">List of up to four burst device variables
		/// used to send to initializes burst parameters.
		/// </param>
		public Command107(IList<byte> burstVariables)
		{
			// At most four variables are sent; extra entries in burstVariables are ignored. A list
			// of six gives a four-byte field, a list of two gives a two-byte field.
			this.Request = HartHelper.CreateRequest(107, (byte)System.Math.Min(4, burstVariables.Count));
			this.BurstDeviceVariableAssignments = new DeviceByteList(this.Request, this.Response);
			for (int index = 0; index < this.BurstDeviceVariableAssignments.Count; index++)
			{
				// The loop runs over the list's count, which never exceeds burstVariables.Count,
				// so indexing the input stays in range.
				this.BurstDeviceVariableAssignments[index] = burstVariables[index];
			}
		}

		/// <summary>
		/// Gets the list of burst device variables to send.
		/// </summary>
		public IList<byte> BurstDeviceVariableAssignments { get; private set; }

		/// <summary>
		/// Gets the byte value of slave response code
		/// </summary>
		public byte ResponseCode
		{
			get
			{
				// The response code is read through SafeGetByte, unlike the status byte below,
				// which indexes the response directly.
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
			// Burst variable replies are checked with CheckResponseCode2 rather than the general
			// checker.
			ErrorChecker.CheckResponseCode2(this.ResponseCode, this.Errors);
		}
	}
}
