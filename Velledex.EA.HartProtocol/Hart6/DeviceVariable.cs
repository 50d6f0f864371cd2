using System.Collections.Generic;
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Device variable information. Returned by Control DD of Command #50.
    /// </summary>
    public struct DeviceVariable
    {
        /// <summary>
        /// This is a view over a shared buffer and not a copy; the values are read when accessed.
        /// </summary>
        private readonly IList<byte> sourceBuffer;
        private readonly int startIndex;

        internal DeviceVariable(IList<byte> buffer, int dataIndex)
        {
            sourceBuffer = buffer;
            startIndex = dataIndex;
        }

        /// <summary>
        /// Device variable code.
        /// </summary>
        public byte DeviceVariableCode
        {
            // Slot layout: code at +0, units at +1, float at +2..+5, for 6 bytes per entry.
            get { return sourceBuffer[startIndex + 0]; }
        }

        /// <summary>
        /// Measurement units of device variable.
        /// </summary>
        public byte UnitsCode
        {
            get { return sourceBuffer[startIndex + 1]; }
        }

        /// <summary>
        /// Value of device variable.
        /// </summary>
        public float Value
        {
            get { return HartHelper.ExtractFloat(sourceBuffer, startIndex + 2); }
        }
    }
}
