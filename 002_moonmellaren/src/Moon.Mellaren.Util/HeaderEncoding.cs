/*
 * Encodes and decodes unsigned 32-bit integers as 7-bit groups, least significant group first,
 * with the high bit set on every byte except the last.
 */
using System;
using System.Diagnostics;
using System.Numerics;

namespace Moon.Mellaren.Util
{
    public static class HeaderEncoding
    {
        public static uint Get7BitIntegerByteCount(uint value)
        {
            // The top set bit's index (value|1 makes zero count as one bit), divided by 7, plus
            // one; for 300 the top bit is 8, so 8/7+1 = 2 bytes, and 0 takes 1 byte.
            return unchecked((uint)(31 - BitOperations.LeadingZeroCount(value | 1))) / 7 + 1;
        }

        public static uint Read7BitInteger(ref ReadOnlySpan<byte> source)
        {
            uint result = 0;
            int shift = 0;
            byte b;
            do
            {
                // Check for a corrupted stream.  Read a max of 5 bytes.
                if (shift == 5 * 7)  // 5 bytes max per Int32, shift += 7
                    throw new Exception("Invalid '7bit' integer format.");

                b = source[0];
                // The source span is consumed by ref, so the caller's span ends up just past the
                // integer.
                source = source[1..];
                result |= unchecked((uint)(b & 0x7F) << shift);
                shift += 7;
            } while ((b & 0x80) != 0);
            return result;
        }

        public static void Write7BitInteger(ref Span<byte> target, uint value)
        {
            Debug.Assert(target.Length >= Get7BitIntegerByteCount(value));

            while (true)
            {
                byte zeroBit = 0x00;
                if (value >= 0x80U)
                {
                    zeroBit = 0x80;
                }
                // For example, 300 is written as 0xAC (low bits 0x2C plus the continuation bit)
                // and then 0x02.
                target[0] = unchecked((byte)((byte)(value & 0x7F) | (zeroBit)));
                value >>= 7;
                target = target[1..];

                if (zeroBit == 0x00)
                {
                    break;
                }
            }
        }
    }
}
