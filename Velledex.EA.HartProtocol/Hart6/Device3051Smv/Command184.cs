/*
 * Asks for command 184 with no request data and decodes a reply laid out as the code at 8, status
 * at 9, a big-endian 16-bit index at 10 and 11, one type byte at 12, then five 4-byte floats
 * placed back to back from 13 through 32.
 */
namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    using Common;

    public class Command184 : BaseProtocolCommand
    {
        public Command184()
        {
            Request = HartHelper.CreateRequest(184, 0);
        }

        public byte ResponseCode => HartHelper.SafeGetByte(Response, 8);

        public byte StatusCode => Response[9];

        public int FluidIndex => (Response[10] << 8) | Response[11];

        public byte FluidType => Response[12];

        public float FluidDensity => HartHelper.ExtractFloat(Response, 13);

        public float RelProbeDensity => HartHelper.ExtractFloat(Response, 17);

        public float ProcessPressure => HartHelper.ExtractFloat(Response, 21);

        public float BasePressure => HartHelper.ExtractFloat(Response, 25);

        public float BaseTemperature => HartHelper.ExtractFloat(Response, 29);

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
