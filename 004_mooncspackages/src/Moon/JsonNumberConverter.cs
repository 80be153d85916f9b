namespace Moon
{
    public static class JsonNumberConverter
    {
        /// Count of decimal digits of the value, without sign.
        public static byte DigitCount(ulong value)
        {
            // Zero counts as one digit.
            byte count = 1;
            while (value >= 10)
            {
                value /= 10;
                ++count;
            }
            return count;
        }

        /// <summary>
        /// Negating long.MinValue wraps to itself, and its ulong cast is 9223372036854775808, which
        /// gives 19 digits.
        /// </summary>
        public static byte DigitCount(long value) => DigitCount(unchecked(value < 0 ? (ulong)-value : (ulong)value));

        /// 1 for a negative value (the length of its '-' sign), 0 otherwise.
        public static int NumberSignMask(long value) => (int)((ulong)value >> 63);
    }
}
