using System.Collections.Generic;
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Device variable information returned by Command #9
    /// </summary>
    public struct DeviceVariableWithStatus
    {
        /// <summary>
        /// This holds no copy of the data; every property reads the shared buffer on access, so
        /// values follow later changes to that list.
        /// </summary>
        private readonly IList<byte> sourceBuffer;
        private readonly int startIndex;

        internal DeviceVariableWithStatus(IList<byte> buffer, int dataIndex)
        {
            sourceBuffer = buffer;
            startIndex = dataIndex;
        }

        /// <summary>
        /// Device variable code.
        /// </summary>
        public byte DeviceVariableCode
        {
            // Slot layout: code at +0, classification at +1, units at +2, float at +3..+6, status
            // at +7, for 8 bytes in all.
            get { return sourceBuffer[startIndex + 0]; }
        }

        /// <summary>
        /// Classification of device variable.
        /// </summary>
        public byte ClassificationCode
        {
            get { return sourceBuffer[startIndex + 1]; }
        }

        /// <summary>
        /// Measurement units of device variable.
        /// </summary>
        public byte UnitsCode
        {
            get { return sourceBuffer[startIndex + 2]; }
        }

        /// <summary>
        /// Value of device variable.
        /// </summary>
        public float Value
        {
            // Reading past the end of the buffer throws, for example when the device returned
            // fewer variables than were requested.
            get { return HartHelper.ExtractFloat(sourceBuffer, startIndex + 3); }
        }

        /// <summary>
        /// Device variable status.
        /// </summary>
        public byte Status
        {
            get { return sourceBuffer[startIndex + 7]; }
        }
    }
}
