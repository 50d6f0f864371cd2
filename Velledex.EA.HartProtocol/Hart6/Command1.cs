/*
 * Sends command 1 with no data bytes and reads back a units code at offset 10 and the primary
 * variable as a float in the four bytes from 11. CheckErrors hands the response code to the shared
 * ErrorChecker.
 */
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #1: Read primary variable
    /// </summary>
    public class Command1 : BaseProtocolCommand
    {
        public Command1()
        {
            Request = HartHelper.CreateRequest(1, 0);
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        public byte PrimaryVariableUnit { get { return Response[10]; } }

        public float PrimaryVariableValue
        {
            get
            {
                return HartHelper.ExtractFloat(Response, 11);
            }
        }

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
