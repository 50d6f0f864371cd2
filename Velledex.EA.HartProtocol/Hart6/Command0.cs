/*
 * Builds a command 0 request with no data bytes and decodes the reply at fixed offsets: the
 * response code at 8, the status at 9 and identity fields from 10 on. ResponseCode is read through
 * SafeGetByte, while every other getter indexes Response directly. CheckErrors passes the response
 * code to the shared ErrorChecker.
 */
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #0: Read unique identifier
    /// </summary>
    public class Command0 : BaseProtocolCommand
    {
        public Command0()
        {
            Request = HartHelper.CreateRequest(0, 0);
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        public byte ExpansionCode { get { return Response[10]; } }

        public byte ManufacturersCode { get { return Response[11]; } }

        public byte DeviceType { get { return Response[12]; } }

        public byte NumberOfRequestPreambles { get { return Response[13]; } }

        public byte UniversalRevisionNumber { get { return Response[14]; } }

        public byte TransmitterRevision { get { return Response[15]; } }

        public byte SoftwareRevision { get { return Response[16]; } }

        /// <summary>
        /// Keeps only the upper five bits of byte 17, so 0x2A (00101010) shifted right by three
        /// gives 5.
        /// </summary>
        public byte HardwareRevision { get { return (byte)(Response[17] >> 3); } }

        public byte HartFlags { get { return Response[18]; } }

        public int DeviceIdentificationNumber
        {
            get
            {
                // Joins three bytes, most significant first, into one int, so 0x12, 0x34, 0x56
                // give 0x123456.
                return
                    (Response[19] << 16) |
                    (Response[20] << 8) |
                    (Response[21]);
            }
        }

        public byte NumberOfResponsePreambles { get { return Response[22]; } }

        public byte LargestDeviceVariableEnumeration { get { return Response[23]; } }

        /// <summary>
        /// Joins two bytes big-endian, so 0x01 then 0x02 give 258.
        /// </summary>
        public ushort ConfigurationChangeCounter { get { return (ushort)((Response[24] << 8) | (Response[25])); } }

        public byte ExtendedDeviceStatus { get { return Response[26]; } }

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
