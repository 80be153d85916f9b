/*
 * Marks a range of a string by start and length without copying it. Most members take the backing
 * string as an argument and read str at m_start plus an offset. A few read or pass on the stored
 * m_str, which is set only when a constructor is given the string. Ranges made by Split, Trim and
 * FromRange hold no string, so only the string-taking members can read them. IndexOf returns
 * offsets relative to Start, while Split yields absolute ranges, and equality and hashing look at
 * the range alone.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace Moon
{
    public readonly struct Substr : IEquatable<Substr>
    {
        private readonly int m_start;
        private readonly int m_length;
        /// <summary>
        /// This may be null: the two-int constructor, and every range built through it, leaves it
        /// unset.
        /// </summary>
        private readonly string m_str;

        public static Substr Empty => default;
        
        #region Constructors

        public Substr(string str) : this(str, 0, str.Length) { }

        /// A substring that holds its string, for the members that take no string argument.
        public Substr(string str, int start, int length) : this(start, length)
        {
            m_str = str;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Substr(int start, int length)
        {
            m_start = start;
            m_length = length;
        }

        /// <summary>
        /// The end index is exclusive: FromRange(2, 5) covers 2, 3 and 4, so its length is 3.
        /// </summary>
        public static Substr FromRange(int start, int end) => new Substr(start, end - start);

        #endregion

        #region Attributes

        public int Start => m_start;

        public int Length => m_length;

        public int End => m_start + m_length;

        #endregion

        #region SubString

        /// <summary>
        /// start is relative to this range; on a range at 10 of length 6, Substring(2) covers 12 to
        /// 15 and keeps m_str.
        /// </summary>
        public Substr Substring(int start) => new Substr(m_str, m_start + start, m_length - start);

        public Substr Substring(int start, int length) => new Substr(m_str, m_start + start, length);

        public Substr ShrinkBy1() => new Substr(m_str, m_start + 1, m_length - 1);

        /// Splits at the first character that doesn't match: Found is the matching start, Remainder the rest.
        public (Substr Found, Substr Remainder) SkipWhile(Func<char, bool> predicate)
        {
            // For "  abc" with char.IsWhiteSpace, i stops at 2, giving a Found of length 2 and a
            // Remainder that begins two chars later; both keep m_str.
            int i = 0;
            while (i < m_length && predicate(m_str[m_start + i])) ++i;
            return (new Substr(m_str, m_start, i), new Substr(m_str, m_start + i, m_length - i));
        }

        #endregion

        #region Condition

        /// <summary>
        /// Compares from the last char of searchString back to the first, against str from m_start
        /// + length - 1 down to m_start. For "ab" at m_start 3 it checks str[4] against 'b', then
        /// str[3] against 'a'. The length check comes first so the reads stay inside the range, and
        /// an empty searchString gives true.
        /// </summary>
        public bool StartsWith(string str, string searchString)
        {
            if (m_length < searchString.Length)
                return false;

            int length_m1 = searchString.Length - 1;
            int j = m_start + length_m1;
            int ridx = length_m1;
            for (; ridx >= 0 && searchString[ridx] == str[j]; --ridx, --j) { /*intentially left blank*/ }
            return ridx < 0;
        }

        /// <summary>
        /// Scans m_length - startAt chars from m_start + startAt. A hit is returned as an offset
        /// from Start, not from the beginning of str, and no hit gives -1.
        /// </summary>
        public int IndexOf(string str, char substr, int startAt)
        {
            if (m_length < 1)
                return -1;

            int idx = m_start + startAt;

            for (int c = m_length - startAt; c > 0; --c, ++idx)
            {
                if (str[idx] == substr)
                    return idx - m_start;
            }

            return -1;
        }

        public int IndexOf(string str, string substr, int startAt)
        {
            if (m_length < substr.Length)
                return -1;

            int idx0 = m_start + startAt;
            // idxn is one past the last start where substr still fits; with m_start 2, m_length 5
            // and a two-char substr it is 6, so starts 2 to 5 are tried.
            int idxn = m_start + m_length - substr.Length + 1;

            for (int i = idx0; i < idxn; ++i)
            {
                if (str[i] == substr[0])
                {
                    int stride = i, j = 1;
                    // stride is advanced before each read, so char j of substr is compared with
                    // str at i + j; reaching substr.Length means every char matched.
                    for (; j < substr.Length && substr[j] == str[++stride]; ++j) { /*intentially left blank*/ }
                    if (j == substr.Length)
                        return i - m_start;
                }
            }

            return -1;
        }

        public int IndexOf(string str, char substr) => IndexOf(str, substr, 0);
        public int IndexOf(string str, string substr) => IndexOf(str, substr, 0);

        #endregion

        #region Indexer

        public char this[string str, int idx]
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => str[m_start + idx];
        }

        public char this[int idx]
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_str[m_start + idx];
        }

        #endregion

        #region Split

        /// <summary>
        /// Trace "a,,b" at Start 0 split on ",". Hits at 1 and 2 give "a" and an empty piece. No
        /// more hits follow, so the tail "b" is added and i moves past m_length to end the loop.
        /// With RemoveEmptyEntries, empty pieces are skipped by moving start past the separator.
        /// The loop runs while i &lt;= m_length, so a trailing separator still yields a final empty
        /// piece unless RemoveEmptyEntries is set.
        /// </summary>
        public List<Substr> Split(string str, string splitStr, StringSplitOptions opts)
        {
            var ret = new List<Substr>();
            int start = 0;
            for (int i = 0; i <= m_length;)
            {
                int idx = IndexOf(str, splitStr, i);
                int length;

                if (idx == -1)
                {
                    if (start == m_length && (opts & StringSplitOptions.RemoveEmptyEntries) != 0)
                        break;

                    length = m_length - start;
                    i = m_length + 1;
                }
                else
                {
                    length = idx - start;
                    i = idx + splitStr.Length;

                    if ((opts & StringSplitOptions.RemoveEmptyEntries) != 0 && length == 0)
                    {
                        start = i;
                        continue;
                    }
                }

                // Pieces use absolute offsets and the two-int constructor, so they carry no
                // string.
                ret.Add(new Substr(m_start + start, length));
                start = i;
            }

            return ret;
        }

        #endregion

        #region To
        
        public string ToString(string str) => str.Substring(m_start, m_length);

        /// <summary>
        /// Appends nothing when no string is stored, as for ranges from Split or Trim.
        /// </summary>
        public StringBuilder ToStringInto(StringBuilder sb) => m_str == null ? sb : sb.Append(m_str, m_start, m_length);

        #region UInt64

        /// <summary>
        /// Accepts only plain decimal digits with no sign and no leading zero, so "07" and "-1"
        /// fail while a single "0" passes.
        /// </summary>
        public bool TryParseU64(string str, out ulong value)
        {
            value = 0ul;

            if (m_length == 0)
                return false;

            if (m_length == 1)
            {
                // A single char becomes its digit by subtracting 48, the code of '0'. A char below
                // '0' wraps around the ulong to a huge number, so the <= 9 test rejects it.
                value = (byte)str[m_start];
                value -= 48;

                return value <= 9;
            }

            int start = m_start;
            value = 0ul;

            if (str[start] == '0') 
                return false;

            int end = m_start + m_length;
            for (int i = start; i < end; ++i)
            {
                // Rejects a digit before multiplying if value * 10 + digit would pass
                // ulong.MaxValue, meaning value must be at most (MaxValue - digit) / 10.
                if ((uint)(str[i] - '0') > 9 || value > (ulong.MaxValue - (uint)(str[i] - '0')) / 10)
                    return false;
                value *= 10;
                value += (byte)str[i];
                value -= 48;
            }

            return value <= ulong.MaxValue;
        }

        public ulong ParseU64(string str)
        {
            if (TryParseU64(str, out ulong value))
                return value;

            throw new FormatException(ToString(str));
        }

        #endregion
        #region Int32

        /// <summary>
        /// Same shape as TryParseU64, with an optional leading '-'. A leading '0' or "-0" is
        /// rejected, and a lone "-" fails because its digit value comes out as -3.
        /// </summary>
        public bool TryParseInt(string str, out int value)
        {
            value = 0;

            if (m_length == 0)
                return false;

            if (m_length == 1)
            {
                value = (byte)str[m_start];
                value -= 48;

                return (uint)value <= 9;
            }

            int start = m_start;
            bool neg = str[start] == '-';
            value = 0;

            if (str[start] == '0') 
                return false;
            // The pre-increment moves start past the '-', so the digit loop never sees the sign.
            if (neg && str[++start] == '0')
                return false;

            int end = m_start+m_length;
            if (!neg)
            {
                for (int i = start; i < end; ++i)
                {
                    if ((uint)(str[i] - '0') > 9 || value > (int.MaxValue - (str[i] - '0')) / 10)
                        return false;
                    value *= 10;
                    value += (byte)str[i];
                    value -= 48;
                }

                return (uint)value <= int.MaxValue;
            }
            else
            {
                // Negative numbers are built downward as value * 10 - digit, so int.MinValue is
                // reachable without negating; "-12" goes 0, -1, -12. The guard mirrors the
                // positive one against int.MinValue.
                for (int i = start; i < end; ++i)
                {
                    if ((uint)(str[i] - '0') > 9 || value < (int.MinValue + (str[i] - '0')) / 10)
                        return false;
                    value *= 10;
                    value += 48;
                    value -= (byte)str[i];
                }

                return value <= 0;
            }
        }

        public int ParseInt(string str)
        {
            if (TryParseInt(str, out var value))
                return value;

            throw new FormatException(ToString(str));
        }

        #endregion
        #region Float

        /// <summary>
        /// Parses digits with at most one '.', and takes no exponent or '+'. Each fraction digit is
        /// divided by the next power of ten, so "2.75" gives 2 + 7/10 + 5/100.
        /// </summary>
        public bool TryParseFloat(string str, out float value)
        {
            value = 0;

            if (m_length == 0)
                return false;

            if (m_length == 1)
            {
                value = (byte)str[m_start];
                value -= 48;

                return (uint)value <= 9;
            }

            int start = m_start;
            int end = m_start + m_length;
            bool neg = str[start] == '-';
            int frac = -1;
            int i;
            value = 0;

            // A leading zero is allowed only before '.', so "0.5" parses and "05" does not. For
            // negatives the same rule applies after the '-', which also rejects a bare "-0".
            if (str[start] == '0' && str[start + 1] != '.')
                return false;
            if (neg && str[++start] == '0' && (start + 1 == end || str[start + 1] != '.'))
                return false;

            if (!neg)
            {
                for (i = start; i < end; ++i)
                {
                    if (str[i] == '.')
                    {
                        frac = i;

                        break;
                    }
                    if ((uint)(str[i] - '0') > 9)
                        return false;

                    value *= 10;
                    value += (byte)str[i];
                    value -= 48;
                }

                if (frac != -1)
                {
                    float raw = 1;
                    for (i = frac + 1; i < end; ++i)
                    {
                        if ((uint)(str[i] - '0') > 9)
                            return false;
                        raw *= 10;
                        value += ((byte)str[i] - 48) / raw;
                    }
                }

                return true;
            }
            else
            {
                for (i = start; i < end; ++i)
                {
                    if (str[i] == '.')
                    {
                        frac = i;

                        break;
                    }
                    if ((uint)(str[i] - '0') > 9)
                        return false;

                    value *= 10;
                    value -= (byte)str[i];
                    value += 48;
                }

                if (frac != -1)
                {
                    // raw starts at -1 so each fraction digit is subtracted: "-1.25" gives -1,
                    // then adds 2/-10 and 5/-100, ending at -1.25.
                    float raw = -1;
                    for (i = frac + 1; i < end; ++i)
                    {
                        if ((uint)(str[i] - '0') > 9)
                            return false;
                        raw *= 10;
                        value += ((byte)str[i] - 48) / raw;
                    }
                }

                return true;
            }
        }

        public float ParseFloat(string str)
        {
            if (TryParseFloat(str, out float value))
                return value;

            throw new FormatException(ToString(str));
        }

        #endregion

        #endregion

        #region Equals

        /// <summary>
        /// Compares the range in str with other char by char; a null other or a different length
        /// gives false at once.
        /// </summary>
        public bool Equals(string str, string other)
        {
            if (ReferenceEquals(null, other))
                return false;
            if (m_length != other.Length)
                return false;

            int end = m_start + m_length;
            for (int i = m_start, j = 0; i < end; ++i, ++j)
            {
                if (other[j] != str[i])
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Only position and length are compared, not the string, so ranges over different strings
        /// at the same offsets are equal, and GetHashCode uses the same two fields.
        /// </summary>
        public bool Equals(Substr other) => m_start == other.m_start && m_length == other.m_length;
        public override bool Equals(object obj) => obj is Substr other && Equals(other);
        public override int GetHashCode() => m_start.GetHashCode() ^ m_length.GetHashCode();
        public static bool operator ==(Substr left, Substr right) => left.Equals(right);
        public static bool operator !=(Substr left, Substr right) => !left.Equals(right);

        #endregion

        #region Trim

        /// <summary>
        /// Returns Empty when nothing but whitespace remains; the result carries no string, even if
        /// this range did.
        /// </summary>
        public Substr Trim(string str)
        {
            int end = m_start + m_length;
            int start = m_start;
            while (start < end && char.IsWhiteSpace(str[start])) ++start;
            while (end > start && char.IsWhiteSpace(str[end - 1])) --end;

            return start == end ? default : Substr.FromRange(start, end);
        }

        public Substr TrimLeft(string str)
        {
            int end = m_start + m_length;
            int start = m_start;
            while (start < end && char.IsWhiteSpace(str[start])) ++start;

            return start == end ? default : Substr.FromRange(start, end);
        }

        public Substr TrimRight(string str)
        {
            int end = m_start + m_length;
            int start = m_start;
            while (end > start && char.IsWhiteSpace(str[end - 1])) --end;

            return start == end ? default : Substr.FromRange(start, end);
        }

        #endregion
    }
}
