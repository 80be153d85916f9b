/*
 * Holds one JSON number as 64 raw bits plus a tag saying whether those bits are an unsigned
 * integer, a signed integer or a double, so 64-bit integers keep full precision instead of passing
 * through double. The As properties convert without checks, wrapping or truncating. The TryAs
 * methods report whether the value fits the target exactly, and their narrow forms go through the
 * 64-bit ones and then test that the cast kept the value. Equality compares values across tags,
 * and ToString writes integers through UnsafeStringUtility and doubles in round-trip form.
 */
using System;
using System.Globalization;

namespace Moon
{
    public readonly struct JsonNumber : IEquatable<JsonNumber>
    {
        /// <summary>
        /// Raw storage for all three tags: the ulong itself, the two's-complement bits of a long,
        /// or the IEEE 754 bits of a double, so every reader must check m_representation before
        /// interpreting it.
        /// </summary>
        private readonly ulong m_value;
        private readonly Representation m_representation;

        #region Get

        /// <summary>
        /// Unchecked reads: an Int64 of -1 comes back as 18446744073709551615, and a Double is
        /// truncated toward zero, so 2.9 gives 2.
        /// </summary>
        public ulong AsUInt64 { get { if (m_representation == Representation.UInt64) return m_value; if (m_representation == Representation.Int64) return (ulong)(long)m_value; return (ulong)BitConverter.Int64BitsToDouble((long)m_value); } }
        public long AsInt64 { get { if (m_representation == Representation.UInt64) return (long)m_value; if (m_representation == Representation.Int64) return (long)m_value; return (long)BitConverter.Int64BitsToDouble((long)m_value); } }
        /// <summary>
        /// The narrow As properties cast the 64-bit result and keep only its low bits; for example,
        /// 300 read through AsByte gives 44.
        /// </summary>
        public uint AsUInt32 { get { return (uint)AsUInt64; } }
        public int AsInt32 { get { return (int)AsInt64; } }
        public ushort AsUInt16 { get { return (ushort)AsUInt64; } }
        public short AsInt16 { get { return (short)AsInt64; } }
        public byte AsByte { get { return (byte)AsUInt64; } }
        public sbyte AsSByte { get { return (sbyte)AsInt64; } }
        /// <summary>
        /// Large UInt64 or Int64 values can round here, since a double keeps only 53 bits of
        /// mantissa.
        /// </summary>
        public double AsDouble { get { if (m_representation == Representation.UInt64) return m_value; if (m_representation == Representation.Int64) return (double)(long)m_value; return BitConverter.Int64BitsToDouble((long)m_value); } }

        #endregion

        #region Try Get

        public bool TryAsUInt64(out ulong value)
        {
            if (m_representation == Representation.UInt64)
            {
                value = m_value;
                return true;
            }

            if (m_representation == Representation.Int64)
            {
                long i = (long)m_value;
                value = unchecked((ulong)i);
                return i >= 0;
            }

            // double.Epsilon is the smallest positive double, so the tolerance is tiny and in
            // effect the double must be a whole number equal to the ulong it was cast to. With a
            // negative d the right side is negative and the test fails, while 0.0 passes.
            double d = BitConverter.Int64BitsToDouble((long)m_value);
            value = unchecked((ulong)d);
            return Math.Abs(d - value) <= double.Epsilon * d;
        }

        public bool TryAsInt64(out long value)
        {
            // A ulong above long.MaxValue wraps to a negative long here, and that sign is what
            // marks it as out of range.
            if (m_representation == Representation.UInt64)
            {
                value = unchecked((long)m_value);
                return value >= 0;
            }

            if (m_representation == Representation.Int64)
            {
                value = unchecked((long)m_value);
                return true;
            }

            // This uses the same near-exact test as TryAsUInt64, but with Math.Abs, so negative
            // whole doubles such as -3.0 also pass.
            double d = BitConverter.Int64BitsToDouble((long)m_value);
            value = (long)d;
            return Math.Abs(d - value) <= double.Epsilon * Math.Abs(d);
        }

        public bool TryAsDouble(out double value)
        {
            value = AsDouble;
            return true;
        }

        /// <summary>
        /// Success needs both the 64-bit read to succeed and the narrowing to keep the value;
        /// 4294967296 narrows to 0, which differs from the source, so the call fails.
        /// </summary>
        public bool TryAsUInt32(out uint value)
        {
            bool success = TryAsUInt64(out ulong u64);

            value = (uint)u64;

            return success && value == u64;
        }

        public bool TryAsInt32(out int value)
        {
            bool success = TryAsInt64(out long i64);

            value = (int)i64;

            return success && value == i64;
        }

        public bool TryAsUInt16(out ushort value)
        {
            bool success = TryAsUInt64(out ulong u64);

            value = (ushort)u64;

            return success && value == u64;
        }

        public bool TryAsInt16(out short value)
        {
            bool success = TryAsInt64(out long i64);

            value = (short)i64;

            return success && value == i64;
        }

        public bool TryAsByte(out byte value)
        {
            bool success = TryAsUInt64(out ulong u64);

            value = (byte)u64;

            return success && value == u64;
        }

        /// <summary>
        /// Signed narrowing works the same way: -129 casts to 127, which differs from -129, so the
        /// call reports failure.
        /// </summary>
        public bool TryAsSByte(out sbyte value)
        {
            bool success = TryAsInt64(out long i64);

            value = (sbyte)i64;

            return success && value == i64;
        }

        #endregion

        public JsonNumber(ulong value)
        {
            m_value = value;
            m_representation = Representation.UInt64;
        }

        public JsonNumber(long value)
        {
            // The long's bit pattern is stored unchanged, so the Int64 readers cast it back to
            // long to recover the sign.
            m_value = unchecked((ulong)value);
            m_representation = Representation.Int64;
        }

        public JsonNumber(double value)
        {
            m_value = unchecked((ulong)BitConverter.DoubleToInt64Bits(value));
            m_representation = Representation.Double;
        }

        /// Parses the number text that the span marks in json: unsigned, else signed, else floating point; NaN if it is no number (true, false, null).
        public JsonNumber(string json, Substr span)
        {
            var text = json.AsSpan(span.Start, span.Length);
            // NumberStyles.None rejects a sign, so "42" becomes UInt64. "-7" falls through to the
            // signed parse and becomes Int64. "1.5e3", or an integer too large for 64 bits,
            // becomes Double.
            if (ulong.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out ulong u64))
                this = new JsonNumber(u64);
            else if (long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long i64))
                this = new JsonNumber(i64);
            else
                this = new JsonNumber(double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double f64) ? f64 : double.NaN);
        }

        #region ToString

        public override string ToString()
        {
            unsafe
            {
                // 32 chars covers the longest integer text, which is 20 chars for either
                // ulong.MaxValue or long.MinValue with its sign.
                char* buffer = stackalloc char[32];
                int length = 0;

                // Integers are written digit by digit into the stack buffer and copied into a new
                // string. Doubles use the "R" format so the text parses back to the same double.
                if (m_representation == Representation.UInt64)
                    length = UnsafeStringUtility.WriteU64(buffer, m_value);
                else if (m_representation == Representation.Int64)
                    length = UnsafeStringUtility.WriteI64(buffer, unchecked((long)m_value));
                else
                    return BitConverter.Int64BitsToDouble((long)m_value).ToString("R", CultureInfo.InvariantCulture);

                return new string(buffer, 0, length);
            }
        }

        #endregion

        #region Equality

        /// <summary>
        /// UInt64 and Int64 match only when the bits match and the unsigned side is not above
        /// long.MaxValue, so a negative long never matches a large ulong with the same bits.
        /// Integer-to-double pairs use the same near-exact whole-number test as the TryAs methods.
        /// Two doubles compare raw bits, so identical NaN bits compare equal while 0.0 and -0.0
        /// differ.
        /// </summary>
        public bool Equals(JsonNumber other)
        {
            if (m_representation == Representation.UInt64)
            {
                if (other.m_representation == Representation.UInt64)
                    return m_value == other.m_value;
                if (other.m_representation == Representation.Int64)
                    return unchecked((long)m_value) >= 0L && m_value == other.m_value;

                double d = BitConverter.Int64BitsToDouble((long)other.m_value);

                return Math.Abs(d - m_value) <= double.Epsilon * d;
            }

            if (m_representation == Representation.Int64)
            {
                if (other.m_representation == Representation.UInt64)
                    return unchecked((long)other.m_value) >= 0L && m_value == other.m_value;
                if (other.m_representation == Representation.Int64)
                    return m_value == other.m_value;

                double d = BitConverter.Int64BitsToDouble((long)other.m_value);

                return Math.Abs(d - unchecked((long)m_value)) <= double.Epsilon * Math.Abs(d);
            }
            else
            {
                if (other.m_representation == Representation.UInt64)
                {
                    double d = BitConverter.Int64BitsToDouble((long)m_value);

                    return Math.Abs(d - other.m_value) <= double.Epsilon * d;
                }
                if (other.m_representation == Representation.Int64)
                {
                    double d = BitConverter.Int64BitsToDouble((long)m_value);

                    return Math.Abs(d - unchecked((long)other.m_value)) <= double.Epsilon * Math.Abs(d);
                }
                else
                    return m_value == other.m_value;
            }
        }

        public override bool Equals(object obj) => obj is JsonNumber other && Equals(other);

        /// <summary>
        /// The hash is taken from the double value, so numbers that Equals treats as equal across
        /// tags, such as UInt64 5 and Double 5.0, hash alike.
        /// </summary>
        public override int GetHashCode() => AsDouble.GetHashCode();

        public static bool operator ==(JsonNumber left, JsonNumber right) => left.Equals(right);

        public static bool operator !=(JsonNumber left, JsonNumber right) => !left.Equals(right);

        #endregion

        /// <summary>
        /// This tag selects how m_value is read. A default struct gets UInt64 with zero bits, which
        /// is the number 0.
        /// </summary>
        private enum Representation
        {
            UInt64,
            Int64,
            Double,
        }
    }
}
