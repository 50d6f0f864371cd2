namespace Velledex.EA.Communication
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Raw big-endian runtime block of 28 bytes. Every byte index is 1-based.
    /// </summary>
    public class FlowRuntimeBlock
    {
        private readonly byte[] data;

        /// <summary>
        /// The passed array is used as is, not copied, and its length is not checked against Size.
        /// </summary>
        internal FlowRuntimeBlock(byte[] initialData)
        {
            this.data = initialData;
        }

        public FlowRuntimeBlock()
        {
            this.data = new byte[Size];
        }

        // The block the block data was requested for.
        public short BlockId { get; set; }

        public IList<byte> Data
        {
            get
            {
                return this.data;
            }
        }

        /// <summary>
        /// Seven 4-byte sub-indexes make 28 bytes.
        /// </summary>
        public static int Size
        {
            get
            {
                return 28;
            }
        }

        public float GetFloatValue(int subIndex)
        {
            var f = new FloatInt();

            // The float is stored as an int so create it there first
            f.Integer = this.GetIntegerValue(subIndex);

            return f.Real;
        }

        /// <summary>
        /// Convert a Sub-Index number into a byte index
        /// </summary>
        /// <param name="subIndex">
        /// The Sub-Index to convert
        /// </param>
        /// <returns>
        /// The subIndex as a byteIndex
        /// </returns>
        private static short SubIndexToByteIndex(int subIndex)
        {
            // There are 4 bytes per Real so that is what we should see between Sub-Indexes
            return (short)(((subIndex - 1) * 4) + 1);
        }

        /// <summary>The get integer value.</summary>
        /// <param name="subIndex">The sub index.</param>
        /// <returns>The <see cref="int"/>.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if the sub index is not between 1 and 7.</exception>
        public int GetIntegerValue(int subIndex)
        {
            // Only sub-indexes 1..7 are accepted.
            if (subIndex <= 0 || subIndex > 7)
            {
                throw new ArgumentOutOfRangeException("subIndex");
            }

            return this.ExtractInt(SubIndexToByteIndex(subIndex));
        }

        /// <summary>The set float value.</summary>
        /// <param name="subIndex">The sub index.</param>
        /// <param name="value">The value.</param>
        public void SetFloatValue(short subIndex, float value)
        {
            // The float's bits are passed through unchanged, so NaN payloads and negative zero
            // survive the round trip.
            var f = new FloatInt();

            // The float is stored as an int so create it there first
            f.Integer = 0;
            f.Real = value;

            // Convert to an int
            this.SetIntegerValue(subIndex, f.Integer);
        }

        public void SetIntegerValue(short subIndex, int value)
        {
            if (subIndex <= 0 || subIndex > 7)
            {
                throw new ArgumentOutOfRangeException("subIndex");
            }

            this.InsertInt(SubIndexToByteIndex(subIndex), value);
        }

        /// <summary>
        /// Inserts an unsigned short into the byte array at the position of the
        /// byteIndex.
        /// The byte array will not be resized, so be careful if you are adding
        /// things so high that they need more space.
        /// If you do this you will get an exception.
        /// </summary>
        /// <param name="byteIndex">
        /// The position to insert the byte into
        /// </param>
        /// <param name="value">
        /// The byte to insert
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown if the byteIndex is not within the existing block ranges
        /// </exception>
        public void InsertUShortValue(short byteIndex, int value)
        {
            // The bounds check covers only the low byte's position. Index 1 writes data[0] and
            // data[1].
            this.CheckByteIndex(byteIndex);

            this.data[byteIndex - 1] = (byte)(value >> 8);
            this.data[byteIndex] = (byte)(value & 0xFF);
        }

        /// <summary>
        /// Remove an unsigned short from the array ot bytes
        /// </summary>
        /// <param name="byteIndex">
        /// The offset to read from the byte array.
        /// </param>
        /// <returns>
        /// The unsigned short as an integer
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown if the byte index is not within array of values.
        /// </exception>
        public int ExtractUShortValue(int byteIndex)
        {
            this.CheckByteIndex((byte)byteIndex);

            // Big-endian: the byte before byteIndex is the high byte.
            return this.data[byteIndex] | (this.data[byteIndex - 1] << 8);
        }

        /// <summary>
        /// Inserts a byte into the byte array at the position of the
        /// byteIndex.
        /// The byte array will not be resized, so be careful if you are adding
        /// things so high that they need more space.
        /// If you do this you will get an exception.
        /// </summary>
        /// <param name="byteIndex">
        /// The position to insert the byte into
        /// </param>
        /// <param name="value">
        /// The byte to insert
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown if the byteIndex is not within the existing block ranges
        /// </exception>
        public virtual void InsertByte(int byteIndex, byte value)
        {
            // Accepts 1..Length, matching the 1-based indexing.
            if (byteIndex < 1 || byteIndex > this.data.Length)
            {
                throw new ArgumentOutOfRangeException("byteIndex");
            }

            this.data[byteIndex - 1] = value;
        }

        /// <summary>
        /// Remove a byte from array
        /// </summary>
        /// <param name="byteIndex">
        /// The offset to read from the byte array.
        /// </param>
        /// <returns>
        /// The value found at the specified index
        /// </returns>
        /// <exception cref="IndexOutOfRangeException">
        /// Thrown if the index is not within the array
        /// </exception>
        public byte ExtractByte(int byteIndex)
        {
            // There is no argument check here, so byteIndex 0 or Length+1 throws
            // IndexOutOfRangeException.
            return this.data[byteIndex - 1];
        }

        /// <summary>
        /// Inserts a float into the byte array at the position of the byteIndex.
        /// The byte array will not be resized, so be careful if you are adding
        /// things so high that they need more space.
        /// If you do this you will get an exception.
        /// </summary>
        /// <param name="byteIndex">
        /// The position to insert the Float into
        /// </param>
        /// <param name="value">
        /// The Float to insert
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown if the byteIndex is not within the existing block ranges
        /// </exception>
        public virtual void InsertFloat(short byteIndex, float value)
        {
            var f = new FloatInt();

            // The float is stored as an int so create it there first
            f.Integer = 0;
            f.Real = value;

            // Convert to an int
            this.InsertInt(byteIndex, f.Integer);
        }

        /// <summary>
        /// Remove a float from the array of bytes
        /// </summary>
        /// <param name="byteIndex">
        /// The offset to read from the byte array.
        /// </param>
        /// <returns>
        /// The float at the position indicated
        /// </returns>
        /// <exception cref="IndexOutOfRangeException">
        /// Thrown if the byteIndex is not in the byte array
        /// </exception>
        public float ExtractFloat(int byteIndex)
        {
            var f = new FloatInt();

            // THe float is stored as an int so extract that first, then convert it.
            f.Real = 0f;
            f.Integer = this.ExtractInt(byteIndex);
            return f.Real;
        }

        /// <summary>
        /// Inserts a Int into the byte array at the position of the byteIndex.
        /// The byte array will not be resized, so be careful if you are adding
        /// things so high that they need more space.
        /// If you do this you will get an exception.
        /// </summary>
        /// <param name="byteIndex">
        /// The position to insert the Int
        /// </param>
        /// <param name="value">
        /// The Int to insert
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown if the byteIndex is not within the existing block ranges
        /// </exception>
        public virtual void InsertInt(short byteIndex, int value)
        {
            // The value needs bytes byteIndex..byteIndex+3, 1-based. With 28 bytes, 25 is the
            // highest index accepted.
            if (byteIndex < 1 || byteIndex + 3 > this.data.Length)
            {
                throw new ArgumentOutOfRangeException("byteIndex");
            }

            // Most significant byte first. byteIndex is advanced in place to reach the next
            // 0-based slots.
            this.data[byteIndex - 1] = (byte)(value >> 24);
            this.data[byteIndex++] = (byte)((value >> 16) & 0xFF);
            this.data[byteIndex++] = (byte)((value >> 8) & 0xFF);
            this.data[byteIndex] = (byte)(value & 0xFF);
        }

        /// <summary>
        /// Remove an Int from the array of bytes.
        /// NOTE: You must check that you are before the end of the array.
        /// If the byteIndex is in the last 3 values of the array this method
        /// will throw an exception.
        /// </summary>
        /// <param name="byteIndex">
        /// The offset to read from the byte array.
        /// </param>
        /// <returns>
        /// The int that was extracted.
        /// </returns>
        /// <exception cref="IndexOutOfRangeException">
        /// Thrown if the byteIndex is within the last 3 values of the array.
        /// </exception>
        public int ExtractInt(int byteIndex)
        {
            // The bytes are unchecked. An index above Length-3 throws IndexOutOfRangeException
            // rather than ArgumentOutOfRangeException.
            return (this.data[byteIndex - 1] << 24) | (this.data[byteIndex] << 16)
                   | (this.data[byteIndex + 1] << 8) | this.data[byteIndex + 2];
        }

        /// <summary>
        /// Clear the byte values in the block data
        /// </summary>
        public void ClearData()
        {
            for (var i = 0; i < this.data.Length; i++)
            {
                this.data[i] = 0;
            }
        }

        /// <summary>
        /// Check that the byte index is within the existing block
        /// </summary>
        /// <param name="byteIndex">
        /// The byte index to check
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown if the index is outside the block size
        /// </exception>
        private void CheckByteIndex(short byteIndex)
        {
            // Checks a single byte position only, 1..Length.
            if (byteIndex < 1 || byteIndex > this.data.Length)
            {
                throw new ArgumentOutOfRangeException("byteIndex");
            }
        }

        /// <summary>Custom type used for bit conversion</summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct FloatInt
        {
            /// <summary>
            /// Real and Integer share the same four bytes, which gives a bit-exact
            /// reinterpretation.
            /// </summary>
            [FieldOffset(0)]
            public float Real;
            [FieldOffset(0)]
            public int Integer;
        }
    }
}
