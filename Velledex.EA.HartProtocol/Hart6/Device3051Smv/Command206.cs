/*
 * Write counterpart of command 205: its 29 request bytes are the flow block selector at 8, set to
 * 1 by the internal constructor, and seven big-endian 32-bit values from 9 through 36. Every
 * property is write-only, so the class decodes nothing from the reply beyond the code and status,
 * and errors follow the same chain as 205.
 */
namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    using Common;

    public class Command206 : BaseProtocolCommand
    {
        internal Command206()
        {
            Request = HartHelper.CreateRequest(206, 29);
            FlowBlockId = 0x1;
        }

        public Command206(byte blockId)
        {
            Request = HartHelper.CreateRequest(206, 29);
            FlowBlockId = blockId;
        }

        public byte ResponseCode => HartHelper.SafeGetByte(Response, 8);

        public byte StatusCode => Response[9];

        /// <summary>
        /// There is no getter, so the selector cannot be read back through this class.
        /// </summary>
        public byte FlowBlockId
        {
            set => Request[8] = value;
        }

        /// <summary>
        /// Shifting the uint right by 24 leaves only the top byte and the other bytes are masked to
        /// 8 bits, so 0x12345678 goes into request bytes 9 to 12 as 12, 34, 56, 78.
        /// </summary>
        public uint BlockSubIndex1
        {
            set
            {
                Request[9] = (byte)(value >> 24);
                Request[10] = (byte)((value >> 16) & 0xff);
                Request[11] = (byte)((value >> 8) & 0xff);
                Request[12] = (byte)(value & 0xff);
            }
        }

        public uint BlockSubIndex2
        {
            set
            {
                Request[13] = (byte)(value >> 24);
                Request[14] = (byte)((value >> 16) & 0xff);
                Request[15] = (byte)((value >> 8) & 0xff);
                Request[16] = (byte)(value & 0xff);
            }
        }

        public uint BlockSubIndex3
        {
            set
            {
                Request[17] = (byte)(value >> 24);
                Request[18] = (byte)((value >> 16) & 0xff);
                Request[19] = (byte)((value >> 8) & 0xff);
                Request[20] = (byte)(value & 0xff);
            }
        }

        public uint BlockSubIndex4
        {
            set
            {
                Request[21] = (byte)(value >> 24);
                Request[22] = (byte)((value >> 16) & 0xff);
                Request[23] = (byte)((value >> 8) & 0xff);
                Request[24] = (byte)(value & 0xff);
            }
        }

        public uint BlockSubIndex5
        {
            set
            {
                Request[25] = (byte)(value >> 24);
                Request[26] = (byte)((value >> 16) & 0xff);
                Request[27] = (byte)((value >> 8) & 0xff);
                Request[28] = (byte)(value & 0xff);
            }
        }

        public uint BlockSubIndex6
        {
            set
            {
                Request[29] = (byte)(value >> 24);
                Request[30] = (byte)((value >> 16) & 0xff);
                Request[31] = (byte)((value >> 8) & 0xff);
                Request[32] = (byte)(value & 0xff);
            }
        }

        /// <summary>
        /// The groups follow every four bytes, so this seventh one ends at 36, the last of the 29
        /// data bytes that start at 8.
        /// </summary>
        public uint BlockSubIndex7
        {
            set
            {
                Request[33] = (byte)(value >> 24);
                Request[34] = (byte)((value >> 16) & 0xff);
                Request[35] = (byte)((value >> 8) & 0xff);
                Request[36] = (byte)(value & 0xff);
            }
        }

        /// <summary>
        /// Code 0x2 reports an invalid device variable, and every other code goes to the general
        /// checker.
        /// </summary>
        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode2(ResponseCode, Errors);
        }
    }
}
