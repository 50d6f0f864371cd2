/*
 * Builds a command 6 request with two data bytes, the polling address and the loop current mode.
 * Each setter writes a request data byte, and the matching getter reads the value the reply echoes
 * two places later. CheckErrors maps response codes 2 and 12 to errors of its own and passes every
 * other code to the shared ErrorChecker.
 */
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #6. Write polling address
    /// </summary>
    public class Command6 : BaseProtocolCommand
    {
        /// <summary>
        /// Creates Command6 with specified arguments.
        /// </summary>
        /// <param name="pollingAddress">Polling Address, 0..15</param>
        /// <param name="loopCurrentMode">0 for normal operation / 1 for fixed current mode</param>
        public Command6(byte pollingAddress, byte loopCurrentMode)
        {
            // Request has to exist before the property setters run, because they write into
            // Request[8] and Request[9].
            Request = HartHelper.CreateRequest(6, 2);
            PollingAddress = pollingAddress;
            LoopCurrentMode = loopCurrentMode;
        }

        public byte PollingAddress { get { return Response[10]; } set { Request[8] = value; } }

        public byte LoopCurrentMode { get { return Response[11]; } set { Request[9] = value; } }
        
        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        public override void CheckErrors()
        {
            // Codes 2 and 12 get names specific to this command. Because of the switch, they never
            // reach the generic checker.
            switch (ResponseCode)
            {
                case 2:
                    Errors.Add(new ProtocolError("InvalidSelectionPollAddress", ResponseCode, false));
                    break;
               
                case 12:
                    Errors.Add(new ProtocolError("InvalidModeSelection", ResponseCode, false));
                    break;
                
                default:
                    ErrorChecker.CheckResponseCode(ResponseCode, Errors);
                    break;
            }
        }
    }
}
