using System;
using System.Collections.Generic;

namespace Velledex.EA.HartProtocol
{
    /// <summary>
    /// Frame and field helpers of the HART commands. A long request frame is [0x82, five address
    /// bytes, command, byte count, data...]; HartModem writes the address, the preambles and the
    /// checksum. Floats are IEEE 754 single precision, most significant byte first. Packed ASCII
    /// holds four 6-bit characters in three bytes.
    /// </summary>
    internal static class HartHelper
    {
        /// <summary>
        /// Delimiter of a long-frame request from a master.
        /// </summary>
        private const byte LongFrameRequest = 0x82;

        private const int LongCommandIndex = 6;
        private const int ShortCommandIndex = 2;

        /// <summary>
        /// Returns the request header of command with dataByteCount zero data bytes after it, so the
        /// data starts at index 8.
        /// </summary>
        internal static List<byte> CreateRequest(byte command, byte dataByteCount)
        {
            var request = new List<byte> { LongFrameRequest, 0, 0, 0, 0, 0, command, dataByteCount };
            request.AddRange(new byte[dataByteCount]);
            return request;
        }

        /// <summary>
        /// The command number of the request: at index 2 of a short frame (delimiter bit 7 clear),
        /// at index 6 of a long one.
        /// </summary>
        internal static int GetCommandNumber(BaseProtocolCommand command)
        {
            return (command.Request[0] & 0x80) == 0 ? command.Request[ShortCommandIndex] : command.Request[LongCommandIndex];
        }

        /// <summary>
        /// The byte at index, or 0 when the buffer is shorter.
        /// </summary>
        internal static byte SafeGetByte(IList<byte> buffer, int index)
        {
            return index < buffer.Count ? buffer[index] : (byte)0;
        }

        internal static float ExtractFloat(IList<byte> buffer, int index)
        {
            byte[] bytes = { buffer[index], buffer[index + 1], buffer[index + 2], buffer[index + 3] };
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            return BitConverter.ToSingle(bytes, 0);
        }

        internal static void InsertFloat(IList<byte> buffer, int index, float value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            for (int i = 0; i < bytes.Length; i++)
            {
                buffer[index + i] = bytes[i];
            }
        }

        /// <summary>
        /// Cuts value to length characters or pads it with spaces up to length.
        /// </summary>
        internal static string SetPackStringLength(string value, int length)
        {
            return (value ?? string.Empty).PadRight(length).Substring(0, length);
        }

        /// <summary>
        /// Writes value as packed ASCII from index, three bytes for every four characters. Lower
        /// case is sent as upper case; a last group shorter than four is padded with spaces.
        /// </summary>
        internal static void PackAsciiString(string value, IList<byte> buffer, int index)
        {
            for (int group = 0; group * 4 < value.Length; group++)
            {
                int bits = 0;
                for (int i = group * 4; i < group * 4 + 4; i++)
                {
                    char c = i < value.Length ? char.ToUpperInvariant(value[i]) : ' ';
                    bits = (bits << 6) | (c & 0x3F);
                }

                buffer[index + group * 3] = (byte)(bits >> 16);
                buffer[index + group * 3 + 1] = (byte)(bits >> 8);
                buffer[index + group * 3 + 2] = (byte)bits;
            }
        }

        /// <summary>
        /// Reads byteCount bytes of packed ASCII from index: 6-bit codes below 0x20 stand for
        /// '@' to '_', the others for ' ' to '?'.
        /// </summary>
        internal static string UnpackAsciiString(IList<byte> buffer, int index, int byteCount)
        {
            var chars = new char[byteCount / 3 * 4];
            for (int group = 0; group < byteCount / 3; group++)
            {
                int bits = (buffer[index + group * 3] << 16) | (buffer[index + group * 3 + 1] << 8) | buffer[index + group * 3 + 2];
                for (int i = 0; i < 4; i++)
                {
                    int code = (bits >> (18 - i * 6)) & 0x3F;
                    chars[group * 4 + i] = (char)(code < 0x20 ? code + 0x40 : code);
                }
            }

            return new string(chars);
        }

        /// <summary>
        /// Writes value as ISO Latin-1 bytes from index, as many as fit in the buffer; the bytes
        /// after it keep their value (zero in a new request). Null writes nothing.
        /// </summary>
        internal static void PackString(string value, IList<byte> buffer, int index)
        {
            for (int i = 0; value != null && i < value.Length && index + i < buffer.Count; i++)
            {
                buffer[index + i] = (byte)value[i];
            }
        }

        /// <summary>
        /// Reads length ISO Latin-1 bytes from index, up to the first zero byte.
        /// </summary>
        internal static string UnpackString(IList<byte> buffer, int index, int length)
        {
            var chars = new List<char>(length);
            for (int i = index; i < index + length && buffer[i] != 0; i++)
            {
                chars.Add((char)buffer[i]);
            }

            return new string(chars.ToArray());
        }
    }
}
