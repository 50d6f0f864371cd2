using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #83. Reset device variable trim
    /// </summary>
    public class Command83 : BaseProtocolCommand
    {
        /// <summary>
        /// Creates Command83 instance with defaults.
        /// Default device variable is 251: None, meaning for this command.
        /// Useful to reset trimming of a list of device variables.
        /// Use DeviceVariable property to specify a device variable whose trim we want to reset.
        /// </summary>
        internal Command83()
        {
            // One request byte; 251 ("None") is the default device variable.
            Request = HartHelper.CreateRequest(83, 1);
            DeviceVariable = 251;
        }

        /// <summary>
        /// Creates instance of Command83.
        /// </summary>
        /// <param name="deviceVariableToTrim">Device variable code for the sensor and device variable whose trim values should be reset.</param>
        public Command83(byte deviceVariableToTrim)
        {
            Request = HartHelper.CreateRequest(83, 1);
            DeviceVariable = deviceVariableToTrim;
        }

        /// <summary>
        /// Device variable code for the sensor and device variable whose trim values should be reset.
        /// </summary>
        public byte DeviceVariable
        {
            // Reads the echo from the response; the setter writes the request.
            get { return Response[10]; }
            set { Request[8] = value; }
        }

        /// <summary>
        /// <remarks>See ErrorChecker.CheckResponseCode2</remarks>
        /// </summary>
        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        public override void CheckErrors()
        {
            // Busy (32) is recorded on its own; all other codes use the CheckResponseCode2 table.
            if (ResponseCode == 32)
            {
                Errors.Add(new ProtocolError("Busy", ResponseCode, false));
            }
            else
            {
                ErrorChecker.CheckResponseCode2(ResponseCode, Errors);
            }
        }
    }
}
