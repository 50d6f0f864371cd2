/*
 * Builds a four-byte request by hand instead of through CreateRequest and decodes the same
 * identity fields as Command0. Every response offset here is four lower than in Command0, so the
 * response code sits at 4 and the extended status at 22. CheckErrors uses the shared ErrorChecker.
 */
using System.Collections.Generic;
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Short Frame Hart Command #0
    /// </summary>
    public class ShortCommand0 : BaseProtocolCommand
    {
        private const int shortCommandSize = 4;

        public ShortCommand0()
        {
            // The capacity matches the four bytes added here; request indexes 0 to 3 receive 2, 0,
            // 0 and 0.
            Request = new List<byte>(shortCommandSize);
            Request.Add(2);
            Request.Add(0);
            Request.Add(0);
            Request.Add(0);
        }

        /// <summary>
        /// Only this getter goes through SafeGetByte; every other getter indexes Response directly.
        /// </summary>
        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 4); } }

        public byte StatusCode { get { return Response[5]; } }

        public byte ExpansionCode { get { return Response[6]; } }

        public byte ManufacturersCode { get { return Response[7]; } }

        public byte DeviceType { get { return Response[8]; } }

        public byte NumberOfRequestPreambles { get { return Response[9]; } }

        public byte UniversalRevisionNumber { get { return Response[10]; } }

        public byte TransmitterRevision { get { return Response[11]; } }

        public byte SoftwareRevision { get { return Response[12]; } }

        /// <summary>
        /// Keeps the upper five bits of byte 13, so 0x2A shifted right by three gives 5.
        /// </summary>
        public byte HardwareRevision { get { return (byte)(Response[13] >> 3); } }

        public byte HartFlags { get { return Response[14]; } }

        public int DeviceIdentificationNumber
        {
            get
            {
                // Bytes 15, 16 and 17 combine most significant first, so 0x00, 0x01, 0x00 give
                // 256.
                return
                    (Response[15] << 16) |
                    (Response[16] << 8) |
                    (Response[17]);
            }
        }

        public byte NumberOfResponsePreambles { get { return Response[18]; } }

        public byte LargestDeviceVariableEnumeration { get { return Response[19]; } }

        public ushort ConfigurationChangeCounter { get { return (ushort)((Response[20] << 8) | (Response[21])); } }

        public byte ExtendedDeviceStatus { get { return Response[22]; } }

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
