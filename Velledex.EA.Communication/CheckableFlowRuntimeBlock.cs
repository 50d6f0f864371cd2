/*
 * Records which of the block's 28 bytes the insert overrides have written, so IsFullWrited turns
 * true once every byte is set.
 */
using System.Collections.Generic;

namespace Velledex.EA.Communication
{
    public class CheckableFlowRuntimeBlock : FlowRuntimeBlock
    {
        private bool[] writed = new bool[28];

        public IList<bool> WritedBytes { get { return writed; } }

        public bool IsFullWrited
        {
            get
            {
                foreach (bool item in WritedBytes)
                {
                    if (item == false)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Byte indexes are 1-based, so index 1 marks flag 0.
        /// </summary>
        public override void InsertByte(int byteIndex, byte value)
        {
            base.InsertByte(byteIndex, value);
            WritedBytes[byteIndex - 1] = true;
        }

        /// <summary>
        /// Marks four flags starting at byteIndex - 1: byteIndex 5 marks flags 4 to 7, and a
        /// byteIndex above 25 runs past the 28 flags.
        /// </summary>
        public override void InsertInt(short byteIndex, int value)
        {
            base.InsertInt(byteIndex, value);
            for (int i = byteIndex - 1; i < byteIndex + 3; i++)
                WritedBytes[i] = true;
        }

        public override void InsertFloat(short byteIndex, float value)
        {
            base.InsertFloat(byteIndex, value);
            for (int i = byteIndex - 1; i < byteIndex + 3; i++)
                WritedBytes[i] = true;
        }
    }
}
