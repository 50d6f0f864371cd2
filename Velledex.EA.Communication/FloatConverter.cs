using System.Runtime.InteropServices;

namespace Velledex.EA.Communication
{
    /// <summary>
    /// Narrows a double to a float by moving its bits directly, not by a numeric cast.
    /// </summary>
    internal class FloatConverter
    {
        public static float ToFloat(double val)
        {
            // Store the double's bits into an unsigned long
            var db = new DoubleLong { dValue = val };

            // Create two unsigned ints -- one for each half of the double
            var xs = new uint[2];
            
            // Bit layout of the double: sign, 11 exponent bits and the top 20 mantissa bits in the
            // high word.
            xs[0] = (uint)(db.lValue >> 32); // High bits = S + E + F(20 bits)
            xs[1] = (uint)(db.lValue & 0xffffffff); // Low bits = F (32bits)
            
            // Extract the exponent
            var exp = (int)((xs[0] & 0x7ff00000) >> 20) - 1023;
            
            // Ensure that we can fit inside of a float
            if (exp < -126)
            {
                // Clamping keeps exp + 127 inside 0..255. Values below the normal float range become
                // signed zero, values above it signed infinity; infinity and NaN keep their mantissa.
                exp = -127;
                xs[0] &= 0x80000000;
                xs[1] = 0;
            }
            else if (exp > 127)
            {
                if (exp != 1024)
                {
                    xs[0] &= 0x80000000;
                    xs[1] = 0;
                }
                exp = 128;
            }
            
            // The float is going to use the first 23 bits of the double's mantissa.
            // This code pulls the first 20 bits from xs[0] and the following 3
            // bits from xs[1]
            var val2 = ((xs[0] & 0xFFFFF) << 3) | ((xs[1] & 0xE0000000) >> 29);
            
            // Create a union to store our float data
            var f = new FloatInt
                        {
                            Integer = (xs[0] & 0x80000000) | // Sign
                                        (uint)((exp + 127) << 23) | // Exponent
                                        val2
                        };
            
            // Return our float
            return f.Real;
        }

        /// <summary>
        /// Custom Type used for bit conversion
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct DoubleLong
        {
            [FieldOffset(0)]
            public long lValue;        
            [FieldOffset(0)]
            public double dValue;              
        }

        /// <summary>
        /// Custom Type used for bit conversion
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct FloatInt
        {
            [FieldOffset(0)]
            public float Real;
            [FieldOffset(0)]
            public uint Integer;
        }
    }
}
