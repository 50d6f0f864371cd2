namespace Velledex.EA.HartProtocol.Hart6
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Read device variables command number 33 (133)
	/// </summary>
	public class Command33 : BaseProtocolCommand
	{
		/// <summary>
		/// Size of one DeviceVariable element in bytes
		/// </summary>
		private const int deviceVariableSize = 6;

		/// <summary>
		/// Initializes a new instance of the Command33 class, with parameters.
		/// </summary>
		/// <param name="deviceVariableCodes">
		/// List of device variable codes.
		/// </param>
		public Command33(IList<byte> deviceVariableCodes)
		{
			// One request byte per code, so the count must fit in a byte.
			this.Request = HartHelper.CreateRequest(33, (byte)deviceVariableCodes.Count);
			for (int deviceVariableIndex = 0; deviceVariableIndex < deviceVariableCodes.Count; deviceVariableIndex++)
			{
				// The codes are written in order from offset 8, the start of the data field.
				this.Request[8 + deviceVariableIndex] = deviceVariableCodes[deviceVariableIndex];
			}

			// One entry per requested code, in the same order as the request.
			DeviceVariable[] variables = new DeviceVariable[deviceVariableCodes.Count];

			for (int deviceVariableIndex = 0; deviceVariableIndex < variables.Length; deviceVariableIndex++)
			{
				// Each variable takes six bytes of the reply from offset 10; the third starts at
				// 10 + 2 * 6 = 22.
				variables[deviceVariableIndex] =
					new DeviceVariable(this.Response, 10 + (deviceVariableIndex * deviceVariableSize));
			}

			// The collection is read-only, so its size always matches the request.
			this.DeviceVariables = new ReadOnlyCollection<DeviceVariable>(variables);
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
		/// Gets the collection of device variable objects.
		/// </summary>
		public IList<DeviceVariable> DeviceVariables { get; private set; }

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
