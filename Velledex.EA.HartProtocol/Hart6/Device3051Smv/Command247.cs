/*
 * Command 247 sends a five-byte header, made of a 24-bit password at 8 to 10, the page at 11 and
 * the index at 12, then data bytes from 13. The reply echoes these from 10, with data from 15.
 * Data is a DeviceByteList over the request and the reply, using those start positions and a limit
 * of 24.
 */
namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    using System.Collections.Generic;
    using Common;

    public class Command247 : BaseProtocolCommand
    {
        private const int headerSize = 5;
        private const byte maxDataSize = 24;
        private const byte maxIndex = 27;

        internal Command247()
        {
            Request = HartHelper.CreateRequest(247, headerSize);
            CreateData();
        }

        internal Command247(byte dataSize)
        {
            // The sum is cast to byte, so a dataSize above 250 wraps around.
            Request = HartHelper.CreateRequest(247, (byte)(headerSize + dataSize));
            CreateData();
        }

        private void CreateData()
        {
            var dl = new DeviceByteList(Request, Response);
            dl.StartRead = 15;
            dl.StartWrite = 13;
            dl.MaxCount = maxDataSize;
            Data = dl;
        }

        public byte ResponseCode => HartHelper.SafeGetByte(Response, 8);

        public byte StatusCode => Response[9];

        public int Password
        {
            get => (Response[10] << 16) | (Response[11] << 8) | (Response[12]);
            set
            {
                // Only the low 24 bits are sent: value >> 16 cast to byte keeps bits 16 to 23, so
                // 0x01ABCD goes out as 01, AB, CD.
                Request[8] = (byte)(value >> 16);
                Request[9] = (byte)((value >> 8) & 0xFF);
                Request[10] = (byte)(value & 0xFF);
            }
        }

        public byte PageNumber
        {
            get => Response[13];
            set => Request[11] = value;
        }

        public byte IndexNumber
        {
            get => Response[14];
            set => Request[12] = value;
        }

        public IList<byte> Data { get; private set; }

        public override void CheckErrors()
        {
            // The cases here are decimal, with 12 being 0x0C and 65 being 0x41. Any other code
            // runs the chain that maps 3 and 4 to parameter size before the general check.
            switch (ResponseCode)
            {
                case 2:
                    Errors.Add(new ProtocolError("InvalidSelectionOfTransactionTableData", ResponseCode));
                    break;
                case 12:
                    Errors.Add(new ProtocolError("InvalidSelectionOfPageCode", ResponseCode));
                    break;
                case 65:
                    Errors.Add(new ProtocolError("SensorCommunicationFailure", ResponseCode));
                    break;
                default:
                    ErrorChecker.CheckResponseCode34(ResponseCode, Errors);
                    break;
            }
        }
    }
}
