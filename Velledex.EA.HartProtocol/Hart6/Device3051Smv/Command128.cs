/*
 * Sends command 128 with no data bytes and exposes the reply as seventeen single-byte hardware
 * configuration codes at consecutive offsets 10 to 26. None of these fields is decoded further;
 * each one is returned as the raw byte. CheckErrors hands the response code to the shared
 * ErrorChecker.
 */
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    /// <summary>
    /// Command #128. Gets hardware configuration
    /// </summary>
    public class Command128 : BaseProtocolCommand
    {
        public Command128()
        {
            Request = HartHelper.CreateRequest(128, 0);
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        /// <summary>
        /// The first code follows the status byte at 9. Each later property moves forward by one
        /// byte, ending with SensorAndDisplayComponentsPresent at 26.
        /// </summary>
        public byte FlangeTypeCode { get { return Response[10]; } }

        public byte FlangeMaterialCode { get { return Response[11]; } }

        public byte ORringMaterialCode { get { return Response[12]; } }

        public byte DrainVentMaterialCode { get { return Response[13]; } }

        public byte RemoteSealTypeCode { get { return Response[14]; } }

        public byte RemoteSealFillFluidCode { get { return Response[15]; } }

        public byte RemoteSealIsolatorMaterialCode { get { return Response[16]; } }

        public byte NumberOfRemoteSealsCode { get { return Response[17]; } }

        public byte ModuleFillFluidCode { get { return Response[18]; } }

        public byte ModuleIsolatorMaterialCode { get { return Response[19]; } }

        public byte ModuleTypeCode { get { return Response[20]; } }

        public byte DifPressSensorModuleRangeCode { get { return Response[21]; } }

        public byte StaticPressSensorModuleRangeCode { get { return Response[22]; } }

        public byte ModuleConfigurationTypeCode { get { return Response[23]; } }

        public byte DiffPressSensorCalibrationTypeCode { get { return Response[24]; } }

        public byte StaticPressSensorCalibrationType { get { return Response[25]; } }

        public byte SensorAndDisplayComponentsPresent { get { return Response[26]; } }

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
