using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #80. Device variable trim points
    /// </summary>
    public class Command80 : BaseProtocolCommand
    {
        /// <summary>
        /// Creates Command80 instance with defaults.
        /// Default device variable is 251: None, meaning for this command.
        /// Useful to read values of a list of device variables.
        /// Use DeviceVariable property to specify a device variable to be read next.
        /// </summary>
        internal Command80()
        {
            // One request byte holding the device variable code; 251 is the "None" default.
            Request = HartHelper.CreateRequest(80, 1);
            DeviceVariable = 251;
        }

        /// <summary>
        /// Creates instance of Command80.
        /// </summary>
        /// <param name="deviceVariable">Device variable to read values of.</param>
        public Command80(byte deviceVariable)
        {
            Request = HartHelper.CreateRequest(80, 1);
            DeviceVariable = deviceVariable;
        }

        /// <summary>
        /// Device variable of the trim point.
        /// </summary>
        public byte DeviceVariable
        {
            // Reads the echoed code from the response, not from the request.
            get { return Response[10]; }
            set { Request[8] = value; }
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        /// <summary>
        /// The units code of the device variable being trimmed.
        /// </summary>
        public byte DeviceVariableUnitsCode { get { return Response[11]; } }

        /// <summary>
        /// The Slave's value of the trim point at the Lower Trim Point.
        /// </summary>
        public float DeviceVariableLowerTrimPoint
        {
            get
            {
                // Lower trim point float at 12..15, upper at 16..19, following the units byte at
                // 11.
                return HartHelper.ExtractFloat(Response, 12);
            }
        }

        /// <summary>
        /// The Slave's value of the trim point at the Upper Trim Point.
        /// </summary>
        public float DeviceVariableUpperTrimPoint
        {
            get
            {
                return HartHelper.ExtractFloat(Response, 16);
            }
        }

        public override void CheckErrors()
        {
            // Code 6 is reported as its own error and returns early, so it never reaches the
            // generic CheckResponseCode2 mapping.
            if (ResponseCode == 6)
            {
                // this is here because a lot of devices do not support this command
                Errors.Add(new ProtocolError("DeviceSpecificCommandError", ResponseCode, false));
                return;
            }

            ErrorChecker.CheckResponseCode2(ResponseCode, Errors);
        }
    }
}
