/*
 * Sends command 2 with no data bytes and reads two floats from the reply, the loop current at
 * offset 10 and the percent of range at 14. CheckErrors hands the response code to the shared
 * ErrorChecker.
 */
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #2: Read loop current and percent range
    /// </summary>
    public class Command2 : BaseProtocolCommand
    {
        public Command2()
        {
            Request = HartHelper.CreateRequest(2, 0);
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        public float LoopCurrentMa
        {
            get
            {
                return HartHelper.ExtractFloat(Response, 10);
            }
        }

        public float PercentOfRange
        {
            get
            {
                // The second float starts four bytes after the first one at 10.
                return HartHelper.ExtractFloat(Response, 14);
            }
        }

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
