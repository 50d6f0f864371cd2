/*
 * Wraps HART command 105. The constructor builds its request through HartHelper.CreateRequest with
 * 105 and 0, and read-only properties pick fixed bytes out of the response: offset 8 is the
 * response code, and offsets 9 to 15 are status, burst control, command number and the four slot
 * variables. CheckErrors passes the response code and Errors to ErrorChecker.
 */
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6 {
    /// <summary>
    /// This command reads the burst mode configuration of a field device.
    /// </summary>
    public class Command105 : BaseProtocolCommand {
        public Command105() {
            Request = HartHelper.CreateRequest(105, 0);
        }

   
        public byte ResponseCode {
            // Only this getter goes through SafeGetByte. The others index Response directly, so
            // they rely on the response reaching their offset.
            get { return HartHelper.SafeGetByte(Response, 8); }
        }

        public byte StatusCode {
            get { return Response[9]; }
        }


        public byte BurstModeControl {
            get { return Response[10]; }
        }

        public byte CommandNumber {
            get { return Response[11]; }
        }

        public byte DeviceVariableAssignedToSlot0 {
            get { return Response[12]; }
        }

        public byte DeviceVariableAssignedToSlot1 {
            get { return Response[13]; }
        }

        public byte DeviceVariableAssignedToSlot2 {
            get { return Response[14]; }
        }

        public byte DeviceVariableAssignedToSlot3 {
            get { return Response[15]; }
        }

        #region BaseProtocolCommand members

        public override void CheckErrors() {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
        #endregion
    }
}
