/*
 * Asks for command 203 with no request data and decodes two single-byte flags at 10 and 11, then
 * seven 4-byte floats starting at 12, 16 and so on up to 36, ending at byte 39. Command204 writes
 * the same fields in the same order, and errors here go through the general checker.
 */
namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    using Common;

    public class Command203 : BaseProtocolCommand
    {
        public Command203()
        {
            Request = HartHelper.CreateRequest(203, 0);
        }

        public byte ResponseCode => HartHelper.SafeGetByte(Response, 8);

        public byte StatusCode => Response[9];

        public byte SpSensorRequired => Response[10];

        public byte EnergyFlowAllowed => Response[11];

        public float MassFlowUpperSensorLimit => HartHelper.ExtractFloat(Response, 12);

        public float VolumeFlowUpperSensorLimit => HartHelper.ExtractFloat(Response, 16);

        public float EnergyFlowUpperSensorLimit => HartHelper.ExtractFloat(Response, 20);

        public float ReferenceDensity => HartHelper.ExtractFloat(Response, 24);

        public float NominalAbsolutePressure => HartHelper.ExtractFloat(Response, 28);

        public float FlowOutputMinimumRangeSpan => HartHelper.ExtractFloat(Response, 32);

        public float EnergyFlowMinimumRangeSpan => HartHelper.ExtractFloat(Response, 36);

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
