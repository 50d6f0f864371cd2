using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #82. Trim measurement device variable
    /// </summary>
    public class Command82 : BaseProtocolCommand
    {
        /// <summary>
        /// Creates Command82 instance.
        /// Use the following properties to construct the command:
        /// DeviceVariableCode, DeviceVariableTrimPoint, DeviceVariableUnitsCode, DeviceVariableTrimPointValue.
        /// </summary>
        internal Command82()
        {
            // Seven request bytes: code at 8, trim point selector at 9, units at 10, and value
            // float at 11..14.
            Request = HartHelper.CreateRequest(82, 7);
            // Both code and units default to 251 ("None"); the trim point selector and value stay
            // as CreateRequest left them.
            DeviceVariableCode = 251;
            DeviceVariableUnitsCode = 251;
        }

        /// <summary>
        /// Code of the device variable (aka sensor) to trim.
        /// </summary>
        public byte DeviceVariableCode
        {
            get { return Response[10]; }
            set { Request[8] = value; }
        }

        /// <summary>
        /// Trim point selection for sensor on device variable code.
        /// </summary>
        public byte DeviceVariableTrimPoint
        {
            get { return Response[11]; }
            set { Request[9] = value; }
        }

        /// <summary>
        /// Measurement units code of the device variable value to trim.
        /// </summary>
        public byte DeviceVariableUnitsCode
        {
            get { return Response[12]; }
            set { Request[10] = value; }
        }

        /// <summary>
        /// Measurement value of the device variable to trim.
        /// </summary>
        public float DeviceVariableTrimPointValue
        {
            get { return HartHelper.ExtractFloat(Response, 13); }
            set { HartHelper.InsertFloat(Request, 11, value); }
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        public override void CheckErrors()
        {
            // Codes 9, 10, 11 and 32 carry trim-specific meanings and are mapped before the
            // device-variable table. Every other code goes to CheckResponseCode234Dv.
            switch (ResponseCode)
            {
                case 9:
                    Errors.Add(new ProtocolError("AppliedProcessTooHigh", ResponseCode, false));
                    break;
                case 10:
                    Errors.Add(new ProtocolError("AppliedProcessTooLow", ResponseCode, false));
                    break;
                case 11:
                    Errors.Add(new ProtocolError("ExcessCorrectionAttempted", ResponseCode, false));
                    break;
                case 32:
                    Errors.Add(new ProtocolError("Busy", ResponseCode, false));
                    break;
                default:
                    ErrorChecker.CheckResponseCode234Dv(ResponseCode, Errors);
                    break;
            }
        }
    }
}
