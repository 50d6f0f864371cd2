/*
 * Builds a command 79 request whose eight data bytes are laid out as device variable, command
 * code, units, a four-byte float value and status, at offsets 8 to 15. The reply carries the same
 * fields two bytes later, from 10 to 17. CheckErrors reports code 10 itself and passes every other
 * code to CheckResponseCode2.
 */
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    public class Command79 : BaseProtocolCommand
    {
        internal Command79()
        {
            // The setters below fill the data bytes; the constructor gives only the device
            // variable and the units a starting value of 251.
            Request = HartHelper.CreateRequest(79, 8);
            DeviceVariable = 251;
            UnitsCode = 251;
        }

        public byte DeviceVariable
        {
            get { return Response[10]; }
            set { Request[8] = value; }
        }

        public byte WriteDeviceVariableCommandCode
        {
            get { return Response[11]; }
            set { Request[9] = value; }
        }

        public byte UnitsCode
        {
            get { return Response[12]; }
            set { Request[10] = value; }
        }

        public float DeviceVariableValue
        {
            // The float occupies request bytes 11 to 14, which places the status byte at 15.
            get { return HartHelper.ExtractFloat(Response, 13); }
            set { HartHelper.InsertFloat(Request, 11, value); }
        }

        public byte DeviceVariableStatus
        {
            get { return Response[17]; }
            set { Request[15] = value; }
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        public override void CheckErrors()
        {
            if (ResponseCode == 10)
            {
                Errors.Add(new ProtocolError("InvalidDeviceVariableCode", ResponseCode, false));
                return;
            }
            
            ErrorChecker.CheckResponseCode2(ResponseCode, Errors);
        }
    }
}
