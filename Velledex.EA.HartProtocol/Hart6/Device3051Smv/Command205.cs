/*
 * Command 205 sends one byte, the flow block selector at request index 8, which the internal
 * constructor sets to 1. It decodes the block echo at 10 and seven big-endian unsigned 32-bit
 * values in 4-byte groups from 11 through 38. Errors map 0x2 to an invalid device variable and
 * otherwise use the general check.
 */
namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    using Common;

    public class Command205 : BaseProtocolCommand
    {
        internal Command205()
        {
            Request = HartHelper.CreateRequest(205, 1);
            FlowBlockId = 0x1;
        }

        public Command205(byte blockId)
        {
            Request = HartHelper.CreateRequest(205, 1);
            FlowBlockId = blockId;
        }

        public byte ResponseCode => HartHelper.SafeGetByte(Response, 8);

        public byte StatusCode => Response[9];

        public byte FlowBlockId
        {
            get => Response[10];
            set => Request[8] = value;
        }

        /// <summary>
        /// The shifts work on int, so a high byte of 0x80 or more gives a negative int. Without a
        /// checked context, the uint cast keeps the bits, so bytes 80 00 00 01 read as 2147483649.
        /// </summary>
        public uint BlockSubIndex1 => (uint)(Response[11] << 24 | Response[12] << 16 | Response[13] << 8 | Response[14]);

        public uint BlockSubIndex2 => (uint)(Response[15] << 24 | Response[16] << 16 | Response[17] << 8 | Response[18]);

        public uint BlockSubIndex3 => (uint)(Response[19] << 24 | Response[20] << 16 | Response[21] << 8 | Response[22]);

        public uint BlockSubIndex4 => (uint)(Response[23] << 24 | Response[24] << 16 | Response[25] << 8 | Response[26]);

        public uint BlockSubIndex5 => (uint)(Response[27] << 24 | Response[28] << 16 | Response[29] << 8 | Response[30]);

        public uint BlockSubIndex6 => (uint)(Response[31] << 24 | Response[32] << 16 | Response[33] << 8 | Response[34]);

        public uint BlockSubIndex7 => (uint)(Response[35] << 24 | Response[36] << 16 | Response[37] << 8 | Response[38]);

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode2(ResponseCode, Errors);
        }
    }
}
