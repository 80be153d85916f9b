/*
 * Writes an integer as decimal text into a caller-supplied char buffer and returns the count of
 * chars written. There is no bounds check, so the buffer must hold at least the MaxLength constant
 * for the type. Each method takes the width from JsonNumberConverter.DigitCount, then fills digits
 * from the right with repeated % 10 and / 10. The do-while writes at least one digit, so 0 becomes
 * "0". Signed forms shift the digits right by the sign offset from NumberSignMask and put '-' at
 * index 0.
 */
using System;
using System.Runtime.CompilerServices;

namespace Moon
{
    public static class UnsafeStringUtility
    {
        /// <summary>
        /// Longest decimal text per type, counting the '-' for signed types: 255 is 3 chars, -128
        /// is 4, -32768 is 6, -2147483648 is 11, and both ulong.MaxValue and long.MinValue are 20.
        /// </summary>
        public const int MaxLengthU8 = 3;
        public const int MaxLengthI8 = 4;
        public const int MaxLengthU16 = 5;
        public const int MaxLengthI16 = 6;
        public const int MaxLengthU32 = 10;
        public const int MaxLengthI32 = 11;
        public const int MaxLengthU64 = 20;
        public const int MaxLengthI64 = 20;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe int WriteU8(char* target, byte value)
        {
            int numAsLongLength = JsonNumberConverter.DigitCount(value);

            int i = 0;
            do
            {
                byte remainder = (byte)(value % 10);
                // The first remainder is the lowest digit, so it goes to the last slot,
                // numAsLongLength - 1, and each later digit one place to its left; i ends as the
                // digit count.
                target[numAsLongLength - (i++) - 1] = (char)(remainder + '0');
                value /= 10;
            }
            while (value != 0);

            return i;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe int WriteI8(char* target, sbyte value)
        {
            byte numAsLongLength = JsonNumberConverter.DigitCount(value);
            byte signchar = (byte)JsonNumberConverter.NumberSignMask(value);

            int i = 0;
            do
            {
                // Math.Abs is applied to the remainder, not to value. This turns a negative
                // remainder such as -128 % 10 = -8 into 8, and it avoids negating sbyte.MinValue,
                // which has no positive counterpart.
                byte remainder = (byte)Math.Abs(value % 10);
                target[signchar + numAsLongLength - (i++) - 1] = (char)(remainder + '0');
                value /= 10;
            }
            while (value != 0);

            // The '-' goes in last, into slot 0 that the signchar offset left free, and the return
            // value counts it.
            if (signchar != 0)
                target[0] = '-';

            return i + signchar;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe int WriteU16(char* target, ushort value)
        {
            int numAsLongLength = JsonNumberConverter.DigitCount(value);

            int i = 0;
            do
            {
                ushort remainder = (ushort)(value % 10);
                target[numAsLongLength - (i++) - 1] = (char)(remainder + '0');
                value /= 10;
            }
            while (value != 0);

            return i;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe int WriteI16(char* target, short value)
        {
            byte numAsLongLength = JsonNumberConverter.DigitCount(value);
            byte signchar = (byte)JsonNumberConverter.NumberSignMask(value);

            int i = 0;
            do
            {
                ushort remainder = (ushort)Math.Abs(value % 10);
                target[signchar + numAsLongLength - (i++) - 1] = (char)(remainder + '0');
                value /= 10;
            }
            while (value != 0);

            if (signchar != 0)
                target[0] = '-';

            return i + signchar;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe int WriteU32(char* target, uint value)
        {
            int numAsLongLength = JsonNumberConverter.DigitCount(value);

            int i = 0;
            do
            {
                uint remainder = value % 10;
                target[numAsLongLength - (i++) - 1] = (char)(remainder + '0');
                value /= 10;
            }
            while (value != 0);

            return i;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe int WriteI32(char* target, int value)
        {
            byte numAsLongLength = JsonNumberConverter.DigitCount(value);
            byte signchar = (byte)JsonNumberConverter.NumberSignMask(value);

            int i = 0;
            do
            {
                int remainder = Math.Abs(value % 10);
                target[signchar + numAsLongLength - (i++) - 1] = (char)(remainder + '0');
                value /= 10;
            }
            while (value != 0);

            if (signchar != 0)
                target[0] = '-';

            return i + signchar;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe int WriteU64(char* target, ulong value)
        {
            int numAsLongLength = JsonNumberConverter.DigitCount(value);

            int i = 0;
            do
            {
                ulong remainder = value % 10;
                target[numAsLongLength - (i++) - 1] = (char)(remainder + '0');
                value /= 10;
            }
            while (value != 0);

            return i;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe int WriteI64(char* target, long value)
        {
            byte numAsLongLength = JsonNumberConverter.DigitCount(value);
            byte signchar = (byte)JsonNumberConverter.NumberSignMask(value);

            int i = 0;
            do
            {
                // The same remainder approach covers long.MinValue: each remainder lies between -9
                // and 0 and each division shrinks value, so no step overflows.
                long remainder = Math.Abs(value % 10);
                target[signchar + numAsLongLength - (i++) - 1] = (char)(remainder + '0');
                value /= 10;
            }
            while (value != 0);

            if (signchar != 0)
                target[0] = '-';

            return i + signchar;
        }
    }
}
