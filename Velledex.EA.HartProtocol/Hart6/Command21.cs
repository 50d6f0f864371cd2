namespace Velledex.EA.HartProtocol.Hart6
{
	using Velledex.EA.HartProtocol.Common;

	/// <summary>
	/// Read Unique Identifier Associated With long tag
	/// Command number 21 (121)
	/// </summary>
	public class Command21 : Command0
	{
		/// <summary>
		/// Initializes a new instance of the Command21 class, with parameters.
		/// </summary>
		/// <param name="longTag">HART tag of device</param>
		public Command21(string longTag)
		{
			// Reuses the Command0 frame and rewrites it as command 0x15 with 32 data bytes.
			this.Request[6] = 0x15;
			this.Request[7] = 32;

			// The 32 bytes must be appended before SetLongTag writes at offset 8, or the write
			// would fall outside the request.
			for (int alignIndex = 0; alignIndex < this.Request[7]; alignIndex++)
			{
				this.Request.Add(0x00);
			}

			this.SetLongTag(longTag);
		}

		/// <summary>
		/// Sets the long tag
		/// </summary>
		/// <param name="longTag">Long tag.</param>
		public void SetLongTag(string longTag)
		{
			HartHelper.PackString(longTag, this.Request, 8);
		}
	}
}
