using System.Runtime.InteropServices;

namespace Velledex.EA.Communication.Downloaders
{
    /// <summary>
    /// A float and the bytes it is stored in: b1 to b3 are its bytes 1 to 3 in memory order.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct Union4
    {
        [FieldOffset(0)]
        public float f;
        [FieldOffset(1)]
        public byte b1;
        [FieldOffset(2)]
        public byte b2;
        [FieldOffset(3)]
        public byte b3;
    }
}
