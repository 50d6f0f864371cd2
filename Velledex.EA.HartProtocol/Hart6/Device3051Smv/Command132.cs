/*
 * Builds a command 132 request with five remote seal data bytes at offsets 8 to 12, and reads the
 * same five codes from the reply at 10 to 14. Only Command132Builder in this assembly can create
 * it, through the internal constructor. The builder overwrites the defaults set here with the
 * codes it has been given.
 */
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    /// <summary>
    /// Command #132. Writes remote seal configuration
    /// </summary>
    public class Command132 : BaseProtocolCommand
    {
        /// <summary>
        /// Constructs Command132 instance. NOTE: package-level visibility, use Command132Builder to properly construct that command
        /// </summary>
        internal Command132()
        {
            // Request has to be created first, because each property setter below writes into it.
            Request = HartHelper.CreateRequest(132, 5);
            // These defaults stay in place for any field the builder does not set; for example,
            // Build leaves the isolator material at 252 when it was never given.
            DrainVentMaterialCode = 252;
            RemoteSealTypeCode = 251;
            RemoteSealFillFluidCode = 252;
            RemoteSealIsolatorMaterialCode = 252;
            NumberOfRemoteSealsCode = 251;
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        public byte DrainVentMaterialCode { get { return Response[10]; } set { Request[8] = value; } }

        public byte RemoteSealTypeCode { get { return Response[11]; } set { Request[9] = value; } }

        public byte RemoteSealFillFluidCode { get { return Response[12]; } set { Request[10] = value; } }

        public byte RemoteSealIsolatorMaterialCode { get { return Response[13]; } set { Request[11] = value; } }

        public byte NumberOfRemoteSealsCode { get { return Response[14]; } set { Request[12] = value; } }

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
