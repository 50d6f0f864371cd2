/*
 * Sends command 8 with no data bytes and reads four classification bytes from the reply at offsets
 * 10 to 13, one each for the primary, secondary, tertiary and quaternary variables. CheckErrors
 * hands the response code to the shared ErrorChecker.
 */
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #8: Read dynamic variable classifications
    /// </summary>
    public class Command8 : BaseProtocolCommand
    {
        public Command8()
        {
            Request = HartHelper.CreateRequest(8, 0);
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        public byte PrimaryVariableClassification { get { return Response[10]; } }

        public byte SecondaryVariableClassification { get { return Response[11]; } }

        public byte TertiaryVariableClassification { get { return Response[12]; } }

        public byte QuaternaryVariableClassification { get { return Response[13]; } }

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
