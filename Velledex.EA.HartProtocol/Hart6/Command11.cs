namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Read unique identifier associated with the sensor tag command number 11 (111)
	/// </summary>
	public class Command11 : Command0
	{
		/// <summary>
		/// tag size for write request
		/// </summary>
		private const byte dataSize = 6;

		/// <summary>
		/// Initializes a new instance of the Command11 class, with parameters.
		/// </summary>
		/// <param name="tag">HART tag of device</param>
		public Command11(string tag)
		{
			// Reuses the Command0 frame and rewrites the command number and byte count to turn it
			// into command 11.
			this.Request[6] = 0x0B;
			this.Request[7] = dataSize;
			// The extra six bytes must be appended before packing, or the tag would be written
			// past the end of the request.
			this.AddData();
			// The tag is cut or padded to eight characters before packing into the six bytes at
			// offset 8.
			HartHelper.PackAsciiString(HartHelper.SetPackStringLength(tag, 8), this.Request, 8);
		}

		/// <summary>
		/// Add 6 bytes to the end of the command
		/// </summary>
		private void AddData()
		{
			for (int alignIndex = 0; alignIndex < dataSize; alignIndex++)
			{
				this.Request.Add(0x00);
			}
		}
	}
}
