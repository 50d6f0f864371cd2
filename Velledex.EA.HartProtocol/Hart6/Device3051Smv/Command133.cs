using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    /// <summary>
    /// Command #133. Calibrates device variable
    /// </summary>
    public class Command133 : BaseProtocolCommand
    {
        /// <summary>
        /// Constructs Command133 instance. NOTE: package-level visibility
        /// </summary>
        internal Command133()
        {
            // Two request bytes, sensor then calibration type; this constructor leaves both as
            // CreateRequest created them.
            Request = HartHelper.CreateRequest(133, 2);
        }

        /// <summary>
        /// Constructs Command133 instance with specified parameters
        /// </summary>
        /// <param name="sensorToCalibrate">Sensor code, see Command133Constants.CalibratedSensor</param>
        /// <param name="calibrationTypeCode">Sensor-specific calibration type, see Command133Constants</param>
        public Command133(byte sensorToCalibrate, byte calibrationTypeCode)
        {
            Request = HartHelper.CreateRequest(133, 2);
            SensorToCalibrate = sensorToCalibrate;
            CalibrationTypeCode = calibrationTypeCode;
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        /// <summary>
        /// Sensor code, see Command133Constants.CalibratedSensor
        /// </summary>
        public byte SensorToCalibrate { get { return Response[10]; } set { Request[8] = value; } }

        /// <summary>
        /// Sensor-specific calibration type, see Command133Constants
        /// </summary>
        public byte CalibrationTypeCode { get { return Response[11]; } set { Request[9] = value; } }

        public override void CheckErrors()
        {
            // Codes 2 and 11 have calibration-specific meanings here; everything else uses the
            // generic table.
            switch (ResponseCode)
            {
                case 2:
                    Errors.Add(new ProtocolError("InvalidSelectionOfCalibrationType", ResponseCode, false));
                    break;
                
                case 11:
                    Errors.Add(new ProtocolError("InvalidSensorSelection", ResponseCode, false));
                    break;
                
                default:
                    ErrorChecker.CheckResponseCode(ResponseCode, Errors);
                    break;
            }
        }
    }
}
