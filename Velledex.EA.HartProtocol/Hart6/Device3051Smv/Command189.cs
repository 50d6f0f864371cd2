namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    using Common;

    public class Command189 : BaseProtocolCommand
    {
        internal Command189()
        {
            Request = HartHelper.CreateRequest(189, 2);
        }

        public Command189(int lcdCodes)
        {
            Request = HartHelper.CreateRequest(189, 2);
            LcdDisplayCodes = lcdCodes;
        }

        public byte ResponseCode => HartHelper.SafeGetByte(Response, 8);

        public byte StatusCode => Response[9];

        public int LcdDisplayCodes
        {
            get => (Response[10] << 8) | Response[11];
            set
            {
                // The cast to ushort keeps only the low 16 bits before the shift, so 0x1234 gives
                // 0x12 here and 0x34 below.
                Request[8] = (byte)((ushort)value >> 8);
                Request[9] = (byte)(value & 0xff);
            }
        }

        public override void CheckErrors()
        {
            // Code 0x2 adds InvalidSelection, and the shared checker still runs afterwards on the
            // same code, so one reply can yield several errors.
            if (ResponseCode == 0x2)
            {
                Errors.Add(new ProtocolError("InvalidSelection", 0x2));
            }

            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
