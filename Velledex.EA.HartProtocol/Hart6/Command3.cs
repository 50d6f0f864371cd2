/*
 * Sends command 3 with no data bytes and decodes the reply: the loop current float at offset 10,
 * followed by four dynamic variables. Each dynamic variable is a units byte followed by a float.
 * CheckErrors uses the shared ErrorChecker.
 */
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #3: Read loop current and four (predefined) dynamic variables
    /// </summary>
    public class Command3 : BaseProtocolCommand
    {
        public Command3()
        {
            Request = HartHelper.CreateRequest(3, 0);
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        /// <summary>
        /// Occupies bytes 10 to 13, so the first units byte comes at 14.
        /// </summary>
        public float LoopCurrentMa
        {
            get
            {
                return HartHelper.ExtractFloat(Response, 10);
            }
        }

        /// <summary>
        /// Each variable takes five bytes, one units byte and then a four-byte float, so the groups
        /// start at 14, 19, 24 and 29.
        /// </summary>
        public byte PrimaryVariableUnits { get { return Response[14]; } }

        public float PrimaryVariableValue
        {
            get
            {
                return HartHelper.ExtractFloat(Response, 15);
            }
        }

        public byte SecondaryVariableUnits { get { return Response[19]; } }

        public float SecondaryVariableValue
        {
            get
            {
                return HartHelper.ExtractFloat(Response, 20);
            }
        }

        public byte TertiaryVariableUnits { get { return Response[24]; } }

        public float TertiaryVariableValue
        {
            get
            {
                return HartHelper.ExtractFloat(Response, 25);
            }
        }

        public byte QuaternaryVariableUnits { get { return Response[29]; } }

        public float QuaternaryVariableValue
        {
            get
            {
                return HartHelper.ExtractFloat(Response, 30);
            }
        }

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
