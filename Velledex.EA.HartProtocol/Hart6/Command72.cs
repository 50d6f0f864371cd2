/*
 * Sends command 72 with no data bytes and checks only the reply's response and status bytes. Code
 * 9 has a meaning specific to this command, and every other code goes to the shared ErrorChecker.
 */
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #72: Report slave time out occurrence
    /// </summary>
    public class Command72 : BaseProtocolCommand
    {
        public Command72()
        {
            Request = HartHelper.CreateRequest(72, 0);
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        public override void CheckErrors()
        {
            if (ResponseCode == 9)
            {
                Errors.Add(new ProtocolError("UnableToSquawk", ResponseCode, false));
                // Returning here keeps code 9 from also being interpreted by the generic checker.
                return;
            }

            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
