/*
 * Sends command 7 with no data bytes and reads two single-byte fields from the reply, the polling
 * address at offset 10 and the loop current signaling state at 11. CheckErrors uses the shared
 * ErrorChecker.
 */
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #7. Read loop configuration
    /// </summary>
    public class Command7 : BaseProtocolCommand
    {
        public Command7()
        {
            Request = HartHelper.CreateRequest(7, 0);
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        public byte PollingAddress { get { return Response[10]; } }

        public byte LoopCurrentSignalingState { get { return Response[11]; } }

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
