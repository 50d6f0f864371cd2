using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #54. Read device variable information
    /// </summary>
    public class Command54 : BaseProtocolCommand
    {
        /// <summary>
        /// Creates Command54 instance with defaults.
        /// Default device variable is 251: None, meaning for this command.
        /// Useful to read a list of device variables.
        /// Use DeviceVariable property to specify a device variable to be read next.
        /// </summary>
        internal Command54()
        {
            // The second argument is the number of request data bytes; this command carries only
            // the device variable code.
            Request = HartHelper.CreateRequest(54, 1);
            // 251 is the "None" device variable code, so the instance is usable before a real code
            // is set.
            DeviceVariable = 251;
        }

        /// <summary>
        /// Creates instance of Command54.
        /// </summary>
        /// <param name="deviceVariable">Device variable code.</param>
        public Command54(byte deviceVariable)
        {
            Request = HartHelper.CreateRequest(54, 1);
            DeviceVariable = deviceVariable;
        }

        /// <summary>
        /// Sets the device variable (sensor) to be read by the command.
        /// </summary>
        public byte DeviceVariable
        {
            // The getter reads the device's echo in the response, not the value last written to
            // the request; they can differ until a response arrives.
            get { return Response[10]; }
            set { Request[8] = value; }
        }

        /// <summary>
        /// The response code sits at offset 8, after the frame header. SafeGetByte is used here
        /// alone so that CheckErrors can run on a short or absent response.
        /// </summary>
        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        /// <summary>
        /// Device sensor's serial number.
        /// </summary>
        public int DeviceVariableSensorSerialNumber
        {
            get
            {
                // Serial number is a 24-bit big-endian value, so the result is always in
                // 0..16777215. For example, bytes 01 02 03 give 0x010203 = 66051.
                return
                    (Response[11] << 16) |
                    (Response[12] << 8) |
                    (Response[13]);
            }
        }

        /// <summary>
        /// Engineering units classification of the measured value.
        /// </summary>
        public byte DeviceVariableUnits { get { return Response[14]; } }

        /// <summary>
        /// (Upper Sensor Limit) Value of upper calibrated range.
        /// </summary>
        public float UpperSensorLimit
        {
            get
            {
                // Floats follow back to back from offset 15, four bytes each: 15, 19, 23, 27.
                return HartHelper.ExtractFloat(Response, 15);
            }
        }

        /// <summary>
        /// (Lower Sensor Limit) Value of lower calibrated range.
        /// </summary>
        public float LowerSensorLimit
        {
            get
            {
                return HartHelper.ExtractFloat(Response, 19);
            }
        }

        /// <summary>
        /// The time constant of applied upper or lower frequency rolloff of the filter for the measurement.
        /// </summary>
        public float DampingValue
        {
            get
            {
                return HartHelper.ExtractFloat(Response, 23);
            }
        }

        /// <summary>
        /// Minimum allowable distance between the upper and lower values.
        /// </summary>
        public float MinimumSpan
        {
            get
            {
                return HartHelper.ExtractFloat(Response, 27);
            }
        }

        /// <summary>
        /// General classification of the measured value.
        /// </summary>
        public byte DeviceVariableClassification { get { return Response[31]; } }

        /// <summary>
        /// Device variable family.
        /// </summary>
        public byte DeviceVariableFamily { get { return Response[32]; } }

        /// <summary>
        /// Response codes here are interpreted with the CheckResponseCode2 table.
        /// </summary>
        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode2(ResponseCode, Errors);
        }
    }
}
