/*
 * Asks for command 181 with no request data and decodes the reply at fixed offsets: the code at 8,
 * status at 9, a big-endian 16-bit value at 10 and 11, and a float from 12; errors go through the
 * general checker.
 */
namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    using Common;

    public class Command181 : BaseProtocolCommand
    {
        public Command181()
        {
            Request = HartHelper.CreateRequest(181, 0);
        }

        public byte ResponseCode => HartHelper.SafeGetByte(Response, 8);

        public byte StatusCode => Response[9];

        /// <summary>
        /// Byte 10 is the high byte, so 0x01 followed by 0x02 gives 258.
        /// </summary>
        public int FluidId => (Response[10] << 8) | Response[11];

        public float FlowTubeInnerDiameter => HartHelper.ExtractFloat(Response, 12);

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
