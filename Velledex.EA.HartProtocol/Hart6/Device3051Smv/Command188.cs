/*
 * Asks for command 188 with no request data and reads back a big-endian 16-bit value from reply
 * bytes 10 and 11, the value Command189 writes; errors go through the general checker.
 */
namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    using Velledex.EA.HartProtocol.Common;

    public class Command188 : BaseProtocolCommand
    {
        public Command188()
        {
            Request = HartHelper.CreateRequest(188, 0);
        }

        public byte ResponseCode => HartHelper.SafeGetByte(Response, 8);

        public byte StatusCode => Response[9];

        public int LcdDisplayCodes => (Response[10] << 8) | Response[11];

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
