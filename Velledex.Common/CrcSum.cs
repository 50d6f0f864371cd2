namespace Velledex.Common
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// Checksum of a saved configuration file: the standard CRC-32 (IEEE 802.3, as in zip and PNG:
    /// reflected polynomial 0xEDB88320, initial value and final XOR 0xFFFFFFFF) over the UTF-8 bytes
    /// of the file text. The stream and the string forms give the same value for the same text, so
    /// the CRC taken at save time over the serialized stream matches the one taken at open time
    /// over the text read back.
    /// </summary>
    public static class CrcSum
    {
        private static readonly uint[] table = CreateTable();

        /// <summary>
        /// Reads the whole stream as text, from its start when it can seek.
        /// </summary>
        public static uint CalculateCrc(Stream stream)
        {
            if (stream.CanSeek)
            {
                stream.Seek(0, SeekOrigin.Begin);
            }

            StreamReader reader = new StreamReader(stream);

            return CalculateCrc(reader.ReadToEnd());
        }

        public static uint CalculateCrc(string text)
        {
            uint crc = 0xFFFFFFFF;

            foreach (byte b in Encoding.UTF8.GetBytes(text))
            {
                crc = table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }

            return crc ^ 0xFFFFFFFF;
        }

        private static uint[] CreateTable()
        {
            uint[] result = new uint[256];

            for (uint n = 0; n < 256; n++)
            {
                uint c = n;

                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }

                result[n] = c;
            }

            return result;
        }
    }
}
