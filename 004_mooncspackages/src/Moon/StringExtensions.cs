/*
 * Collects text helpers and stack-only callback structs. The StringBuilder extensions write and
 * parse Guids as dashed lowercase hex, forward typed numbers to Append, and read a builder back
 * through a 256-char block enumerator, which the char enumerator wraps. StringExtensions supplies
 * the nibble conversions used by the Guid code and the literal writer. It also covers Ascii85
 * encoding and decoding, multi-char replacement and C# string-literal escaping; the escaping is
 * done by a length pass followed by a matching pass that writes through a pointer. The SAction and
 * SFunc structs pair a byte span over a caller's context variable with a raw function pointer,
 * which Invoke calls with that span and the arguments.
 */
using System;
using System.Buffers;
using System.Diagnostics;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Moon;

/// <summary>
/// Extension methods for StringBuilder: lowercase-hex Guid text in the 8-4-4-4-12 layout and its
/// parser, thin numeric Append wrappers, UTF-8 appending, and enumerators that read the builder
/// back in fixed blocks or char by char.
/// </summary>
public static class StringBuilderExtensions
{
    //None of the named formats supported by Guid.ToString are zero allocation, so custom implementation here
    public static StringBuilder AppendGuid(this StringBuilder sb, Guid value)
    {
        // Reinterprets the Guid's 16 bytes in place. The text shows the first 4-byte field and the
        // two 2-byte fields as big-endian numbers, then the last 8 bytes as stored, so on
        // little-endian machines the multi-byte fields are read back to front.
        ref var begin = ref Unsafe.As<Guid, byte>(ref value);
        if (BitConverter.IsLittleEndian)
        {
            // begin now sits on byte 3, so subtracting 0..3 visits bytes 3,2,1,0. The next two
            // loops keep it as an anchor: 2-i gives bytes 5,4 and 4-i gives bytes 7,6.
            begin = ref Unsafe.Add(ref begin, 3);
            for (var i = 0; i < 4; i += 1)
            {
                sb.AppendByteAsHex(Unsafe.Subtract(ref begin, i));
            }
            sb.Append('-');

            for (var i = 0; i < 2; i += 1)
            {
                sb.AppendByteAsHex(Unsafe.Add(ref begin, 2 - i));
            }
            sb.Append('-');

            for (var i = 0; i < 2; i += 1)
            {
                sb.AppendByteAsHex(Unsafe.Add(ref begin, 4 - i));
            }
            sb.Append('-');

            // 3+5 moves to byte 8, the start of the eight single bytes, written in memory order
            // with a dash after the second one to form the 4-digit and 12-digit groups.
            begin = ref Unsafe.Add(ref begin, 5);
            for (var i = 0; i < 8; i += 1)
            {
                if (i == 2) sb.Append('-');
                sb.AppendByteAsHex(Unsafe.Add(ref begin, i));
            }
        }
        else
        {
            // On big-endian machines the fields are already stored most significant byte first, so
            // bytes 0..15 are written in order with dashes before bytes 4, 6, 8 and 10.
            for (var i = 0; i < 4; i += 1)
            {
                sb.AppendByteAsHex(Unsafe.Add(ref begin, i));
            }
            sb.Append('-');

            for (var i = 0; i < 2; i += 1)
            {
                sb.AppendByteAsHex(Unsafe.Add(ref begin, 4 + i));
            }
            sb.Append('-');

            for (var i = 0; i < 2; i += 1)
            {
                sb.AppendByteAsHex(Unsafe.Add(ref begin, 6 + i));
            }
            sb.Append('-');

            begin = ref Unsafe.Add(ref begin, 8);
            for (var i = 0; i < 8; i += 1)
            {
                if (i == 2) sb.Append('-');
                sb.AppendByteAsHex(Unsafe.Add(ref begin, i));
            }
        }

        return sb;
    }

    /// <summary>
    /// Parses exactly 36 characters starting at offset in the same dashed layout, without braces,
    /// accepting upper or lower case hex; anything after those 36 characters is ignored. On failure
    /// it returns false with guid left as default.
    /// </summary>
    public static bool TryParseGuid(this StringBuilder sb, out Guid guid, int offset = 0)
    {
        guid = default;

        static unsafe bool TryReadByte(char* chars, byte* target)
        {
            // TryNibbleToByte gives -1 for a non-hex char; -1 shifted left keeps the sign bit, and
            // OR with -1 yields -1, so one negative check catches a bad digit in either position.
            // E.g. '4','f' gives 0x40|0xF = 0x4F.
            var charBits = (StringExtensions.TryNibbleToByte(*chars++) << 4) | StringExtensions.TryNibbleToByte(*chars++);
            if (charBits < 0) return false;

            *target = (byte)charBits;
            return true;
        }

        // Rejects a negative offset or fewer than 36 chars after it before touching the builder,
        // so the CopyTo below cannot run past the end.
        if (offset < 0 || sb.Length - offset < 36) return false;

        // Copying the 36 chars into a stack buffer gives one contiguous span to read through a
        // pointer, whatever the builder's internal chunking, without heap allocation.
        Span<char> text = stackalloc char[36];
        sb.CopyTo(offset, text, 36);

        Span<byte> bytes = stackalloc byte[16];
        unsafe
        {
            fixed (char* source = text)
            fixed (byte* target = bytes)
            {
                var readIndex = 0;
                for (var i = 0; i < 16; i++)
                {
                    // A dash must precede bytes 4, 6, 8 and 10, giving 8-4-4-4-12 hex digits;
                    // readIndex moves past each dash and two chars per byte, ending at 36.
                    if (i == 4 || i == 6 || i == 8 || i == 10)
                    {
                        if (source[readIndex++] != '-') return false;
                    }

                    if (!TryReadByte(source + readIndex, target + i)) return false;
                    readIndex += 2;
                }
            }
        }

        // The bytes were collected in text order, which is big-endian, so the big-endian
        // constructor rebuilds the Guid that AppendGuid prints on either byte order.
        guid = new Guid(bytes, true);
        return true;
    }

    /// <summary>
    /// Always writes two lowercase chars, high nibble first, e.g. 0x0A becomes "0a".
    /// </summary>
    public static StringBuilder AppendByteAsHex(this StringBuilder sb, byte value)
    {
        sb.Append(StringExtensions.GetNibble(value >> 4));
        sb.Append(StringExtensions.GetNibble(value & 0xF));
        return sb;
    }

    /// <summary>
    /// These wrappers each forward to the matching StringBuilder.Append overload and return the
    /// builder for chaining.
    /// </summary>
    public static StringBuilder AppendI32(this StringBuilder sb, int value)
    {
        return sb.Append(value);
    }

    public static StringBuilder AppendI64(this StringBuilder sb, long value)
    {
        return sb.Append(value);
    }

    public static StringBuilder AppendU8(this StringBuilder sb, byte value)
    {
        return sb.Append(value);
    }

    public static StringBuilder AppendU16(this StringBuilder sb, ushort value)
    {
        return sb.Append(value);
    }

    public static StringBuilder AppendU32(this StringBuilder sb, uint value)
    {
        return sb.Append(value);
    }

    public static StringBuilder AppendU64(this StringBuilder sb, ulong value)
    {
        return sb.Append(value);
    }

    /// <summary>
    /// With skipIfZero, both 0 and -0 compare equal to 0 and append nothing; NaN does not, so it is
    /// still appended.
    /// </summary>
    public static StringBuilder AppendF32(this StringBuilder sb, float value, bool skipIfZero = false)
    {
        if (skipIfZero && value == 0) return sb;

        return sb.Append(value);
    }

    public static StringBuilder AppendF64(this StringBuilder sb, double value, bool skipIfZero = false)
    {
        if (skipIfZero && value == 0) return sb;

        return sb.Append(value);
    }

    /// <summary>
    /// Decodes into a temporary string first; with Encoding.UTF8's default replacement behaviour,
    /// invalid byte sequences arrive as U+FFFD, and each rune then appends as one or two UTF-16
    /// chars.
    /// </summary>
    public static StringBuilder AppendUtf8String(this StringBuilder sb, ReadOnlySpan<byte> utf8String)
    {
        foreach (var rune in Encoding.UTF8.GetString(utf8String).EnumerateRunes())
        {
            sb.Append(rune);
        }

        return sb;
    }

    /// <summary>
    /// Both enumerables are ref structs, so foreach works over the builder but they cannot be boxed
    /// or kept in heap fields.
    /// </summary>
    public static BlockEnumerable EnumerateBlocks(this StringBuilder sb)
    {
        return new BlockEnumerable(sb);
    }

    public static CharEnumerable EnumerateChars(this StringBuilder sb)
    {
        return new CharEnumerable(sb);
    }

    public readonly ref struct BlockEnumerable
    {
        private readonly StringBuilder m_sb;

        public BlockEnumerable(StringBuilder sb) => m_sb = sb;

        public BlockEnumerator GetEnumerator()
        {
            return new BlockEnumerator(m_sb);
        }
    }

    /// <summary>
    /// Copies the builder's content 256 chars at a time into a buffer held inside the enumerator
    /// itself, so reading needs no heap allocation.
    /// </summary>
    public ref struct BlockEnumerator
    {
        private const int c_blockSize = 256;

        private readonly StringBuilder m_sb;
        /// <summary>
        /// Position in the builder of the next char to copy.
        /// </summary>
        private int m_readIndex;
        /// <summary>
        /// Number of valid chars in m_characters for the current block; 0 once enumeration has
        /// ended.
        /// </summary>
        private int m_availableCharCount;

        private unsafe fixed char m_characters[c_blockSize];

        public BlockEnumerator(StringBuilder sb) => m_sb = sb;
        
        public unsafe bool MoveNext()
        {
            // Length is re-read on every call; e.g. 600 chars yield blocks of 256, 256 and 88,
            // then false. A builder shortened below m_readIndex makes this negative, which is
            // clamped to 0 and ends enumeration.
            m_availableCharCount = Math.Min(c_blockSize, m_sb.Length - m_readIndex);
            if (m_availableCharCount <= 0)
            {
                m_availableCharCount = 0;
                return false;
            }

            // The destination span covers the whole fixed buffer, but only m_availableCharCount
            // chars are copied into its start.
            m_sb.CopyTo(m_readIndex, MemoryMarshal.CreateSpan(ref m_characters[0], c_blockSize), m_availableCharCount);
            m_readIndex += m_availableCharCount;

            return true;
        }

        /// <summary>
        /// Current views the enumerator's own buffer, so its contents are overwritten by the next
        /// MoveNext; copy them out if they must last longer.
        /// </summary>
        public unsafe ReadOnlySpan<char> Current
        {
            get => MemoryMarshal.CreateReadOnlySpan(ref m_characters[0], m_availableCharCount);
        }
    }

    public readonly ref struct CharEnumerable
    {
        private readonly StringBuilder m_sb;
        
        public CharEnumerable(StringBuilder sb) => m_sb = sb;

        public CharEnumerator GetEnumerator()
        {
            return new CharEnumerator(m_sb);
        }
    }

    /// <summary>
    /// Yields single chars by walking the blocks of an embedded BlockEnumerator.
    /// </summary>
    public ref struct CharEnumerator
    {
        private BlockEnumerator m_block;
        /// <summary>
        /// Slice of m_block's buffer holding the chars of the current block not yet returned.
        /// </summary>
        private ReadOnlySpan<char> m_remaining;

        public CharEnumerator(StringBuilder sb)
        {
            m_block = new BlockEnumerator(sb);
            m_remaining = default;
            Current = default;
        }
        
        public bool MoveNext()
        {
            // The next block is fetched only once the current slice is used up, because refilling
            // overwrites the buffer m_remaining points into.
            while (m_remaining.Length == 0)
            {
                if (!m_block.MoveNext()) return false;

                m_remaining = m_block.Current;
            }

            // Returns the first unread char and shortens the slice by one.
            Current = m_remaining[0];
            m_remaining = m_remaining[1..];
            return true;
        }

        public char Current { readonly get; private set; }
    }
}

/// <summary>
/// String helpers: a branch-free hex nibble and its parse, Ascii85 encoding and decoding, replacing
/// any of a set of chars, and escaping text as a C# string literal.
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// Held in a static field so every ToAscii85 call hands string.Create the same delegate
    /// instance.
    /// </summary>
    private static readonly SpanAction<char, nint> s_toAscii85Impl = ToAscii85Impl;

    /// <summary>
    /// Maps 0..15 to '0'..'9','a'..'f' without branching: for value &gt; 9, 9 - value is negative,
    /// the arithmetic shift gives all ones and the mask adds 0x27 (39). E.g. 10 gives 10 + 48 + 39
    /// = 97 = 'a'; 9 gives 9 + 48 = '9'.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static char GetNibble(int value) => ((char)((((9 - value) >> 31) & 0x27) + value + '0'));

    //returns -1 if char was not valid hex digit
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int TryNibbleToByte(char c)
    {
        if (c >= '0' && c <= '9') return c - '0';
        if (c >= 'a' && c <= 'f') return c - 'a' + 10;
        if (c >= 'A' && c <= 'F') return c - 'A' + 10;
        return -1;
    }

    /// <summary>
    /// Decodes Ascii85 digits '!'..'u' (0..84), with 'z' for four zero bytes, into outputBuffer.
    /// Returns false on any other char, including whitespace and delimiters, on too small a buffer,
    /// or on a group above uint.MaxValue. The byte count written is not returned.
    /// </summary>
    public static bool TryParseAscii85(this string str, Span<byte> outputBuffer)
    {
        // Writes value big-endian at offset segmentIndex*4; the n < segment.Length check lets a
        // short final group write fewer than four bytes when given a shortened buffer.
        static void WriteSegment(Span<byte> outputBuffer, int segmentIndex, uint value)
        {
            var segment = outputBuffer[(segmentIndex * 4)..];

            for (var n = 0; n < 4 && n < segment.Length; n += 1)
            {
                segment[n] = unchecked((byte)(value >> (24 - n * 8)));
            }
        }

        var chars = str.AsSpan();
        var segmentIndex = 0;

        // A group shorter than five chars can only be the last one, so every earlier segment is
        // four bytes wide and segmentIndex*4 is always the right output offset.
        for (var i = 0; i < chars.Length;)
        {
            // 'z' is recognised only at the start of a group; inside a group it fails the digit
            // range check, since 'z' - 33 = 89.
            if (chars[i] == 'z')
            {
                if (segmentIndex * 4 + 4 > outputBuffer.Length) return false;

                WriteSegment(outputBuffer, segmentIndex, 0);
                segmentIndex += 1;
                i += 1;
                continue;
            }

            // A final group of k chars (2 to 4) decodes to k-1 bytes; a single leftover char
            // cannot carry a byte and fails.
            var groupLength = Math.Min(5, chars.Length - i);
            if (groupLength < 2) return false;

            var byteCount = groupLength - 1;
            if (segmentIndex * 4 + byteCount > outputBuffer.Length) return false;

            var value = (ulong)0;
            for (var n = 0; n < 5; n += 1)
            {
                // Missing digits of a short group are padded with 84 ('u'). Chars below '!' wrap
                // to a huge value through the unchecked cast and fail the < 85 check like chars
                // above 'u'. E.g. "!!" gives 84*85^2 + 84*85 + 84 = 614124, whose top byte is 0,
                // so one 0 byte results.
                var digit = n < groupLength ? unchecked((uint)(chars[i + n] - 33)) : 84u;
                if (digit >= 85) return false;

                // value is ulong because five digits reach up to 85^5 - 1 = 4437053124, above
                // uint.MaxValue; such groups are rejected next.
                value = value * 85 + digit;
            }

            if (value > uint.MaxValue) return false;

            // Slicing to segmentIndex*4 + byteCount limits WriteSegment to byteCount bytes for a
            // short group and to exactly four for a full one.
            WriteSegment(outputBuffer[..(segmentIndex * 4 + byteCount)], segmentIndex, (uint)value);
            segmentIndex += 1;
            i += groupLength;
        }

        return true;
    }

    /// <summary>
    /// Encodes without the 'z' shorthand or delimiters, so four zero bytes become "!!!!!"; a final
    /// group of r bytes emits r+1 chars, matching the partial-group rule TryParseAscii85 reads.
    /// </summary>
    public static string ToAscii85(this ReadOnlySpan<byte> bytes)
    {
        // Each full 4-byte group becomes 5 chars and a trailing r bytes become r+1 chars; e.g. 6
        // bytes give 1*5 + (2+1) = 8 chars.
        var allocLen = bytes.Length / 4 * 5 + (bytes.Length % 4 == 0 ? 0 : bytes.Length % 4 + 1);

        if (allocLen == 0) return string.Empty;

        unsafe
        {
            fixed (byte* sourceBytes = bytes)
            {
                // The fixed block encloses string.Create, so the address passed as state stays
                // valid while ToAscii85Impl runs inside that call.
                return string.Create(allocLen, (nint)sourceBytes, s_toAscii85Impl);
            }
        }
    }
    
    /// <summary>
    /// Recovers the source length from the output length alone by inverting allocLen: 8 chars give
    /// 8/5*4 + (3-1) = 6 bytes. A remainder of 1 never occurs, because a partial group yields at
    /// least two chars.
    /// </summary>
    private static void ToAscii85Impl(Span<char> str, nint sourceBytesPtr)
    {
        unsafe
        {
            var remainder = str.Length % 5;
            var sourceBytes = new ReadOnlySpan<byte>((byte*)sourceBytesPtr, str.Length / 5 * 4 + (remainder == 0 ? 0 : remainder - 1));
            Span<char> group = stackalloc char[5];

            for (var i = 0; i < sourceBytes.Length; i += 4)
            {
                // The last group may hold 1 to 3 bytes; missing bytes count as zero in the packed
                // value.
                var groupLength = Math.Min(4, sourceBytes.Length - i);

                var value = 0u;
                for (var n = 0; n < 4; n += 1)
                {
                    // Packs the group big-endian into a uint; e.g. bytes 01 02 03 04 give
                    // 0x01020304.
                    value = (value << 8) | (n < groupLength ? sourceBytes[i + n] : 0u);
                }

                // Fills the group from the right so the five base-85 digits read most significant
                // first; adding 33 puts each digit in '!'..'u'.
                for (var n = 4; n >= 0; n -= 1)
                {
                    group[n] = unchecked((char)(value % 85 + 33));
                    value /= 85;
                }

                group[..(groupLength + 1)].CopyTo(str);
                // Only groupLength+1 digits were kept, so a 1-byte tail gives 2 chars; str moves
                // past them so the next group lands right after.
                str = str[(groupLength + 1)..];
            }
        }
    }

    /// <summary>
    /// Returns str itself when none of charsToReplace occur, including when that set is empty;
    /// otherwise it returns a new string of the same length with every matching char replaced.
    /// </summary>
    public static string ReplaceManyCharacters(this string str, ReadOnlyMemory<char> charsToReplace, char replacement)
    {
        var strSpan = str.AsSpan();
        // SearchValues serves only this first membership test; the callback searches with the
        // plain span.
        var charsIndex = SearchValues.Create(charsToReplace.Span);

        var firstIndexOfAnyChar = strSpan.IndexOfAny(charsIndex);
        if (firstIndexOfAnyChar == -1) return str;

        // State travels through the tuple argument, so the lambda captures no locals.
        return string.Create(str.Length, (str, charsToReplace, replacement), (data, s) =>
        {
            s.str.AsSpan().CopyTo(data);
            var replaceSpan = s.charsToReplace.Span;

            while (true)
            {
                var nextStartSearchFromIndex = data.IndexOfAny(replaceSpan);

                if (nextStartSearchFromIndex == -1) break;

                data[nextStartSearchFromIndex] = s.replacement;
                // Slicing past the replaced char means a replacement that is itself in the set is
                // not matched again, so the loop always advances and ends.
                data = data[(nextStartSearchFromIndex + 1)..];
            }
        });
    }

    /// <summary>
    /// Works in two passes: GetCSharpLiteralLength computes the exact char count, then
    /// WriteCSharpLiteral fills a buffer of that size through a raw pointer with no bounds checks.
    /// Both methods must agree char for char on every rune kind, so change them together.
    /// </summary>
    public static string ToCSharpStringLiteral(this string @this, bool omitQuotes = false, bool escapeAllNonAscii = false)
    {
        var buffer = new char[GetCSharpLiteralLength(@this, omitQuotes, escapeAllNonAscii)];

        unsafe
        {
            fixed (char* ptr = buffer)
                WriteCSharpLiteral(@this, ptr, omitQuotes, escapeAllNonAscii);
        }

        return new string(buffer);
    }
    
    private static int GetCSharpLiteralLength(string input, bool omitQuotes, bool escapeAllNonAscii)
    {
        var length = 0;

        foreach (var rune in input.EnumerateRunes())
        {
            length += rune.Utf8SequenceLength switch
            {
                1 => rune.Value switch
                {
                    '\\' or '\"' or '\0' or '\a' or '\b' or '\f' or '\n' or '\r' or '\t' or '\v' => 2,
                    var _ when char.IsControl((char)rune.Value) || (escapeAllNonAscii && rune.Value >= 0x80) => 6,
                    _ => 1
                },
                2 or 3 => escapeAllNonAscii ? 6 : rune.Utf16SequenceLength,
                4 => escapeAllNonAscii ? 12 : 2,
                var _ => throw new UnreachableException()
            };
        }

        length += omitQuotes ? 0 : 2; //quotes

        return length;
    }

    /// <summary>
    /// output must point to at least as many chars as GetCSharpLiteralLength returned for the same
    /// input and flags.
    /// </summary>
    private static unsafe void WriteCSharpLiteral(string input, char* output, bool omitQuotes, bool escapeAllNonAscii)
    {
        if (!omitQuotes) *output++ = '\"';

        foreach (var rune in input.EnumerateRunes())
        {
            if (rune.Utf8SequenceLength != 1)
            {
                if (!escapeAllNonAscii) foreach (var c in rune.ToString()) *output++ = c;
                else
                {
                    foreach (var c in rune.ToString())
                    {
                        *output++ = '\\';
                        *output++ = 'u';
                        WriteByteAsLowercaseHex(ref output, (byte)(c >> 8));
                        WriteByteAsLowercaseHex(ref output, (byte)c);
                    }
                }
                continue;
            }

            switch ((char)rune.Value)
            {
                case '\"': *output++ = '\\'; *output++ = '\"'; break;
                case '\\': *output++ = '\\'; *output++ = '\\'; break;
                case '\0': *output++ = '\\'; *output++ = '0'; break;
                case '\a': *output++ = '\\'; *output++ = 'a'; break;
                case '\b': *output++ = '\\'; *output++ = 'b'; break;
                case '\f': *output++ = '\\'; *output++ = 'f'; break;
                case '\n': *output++ = '\\'; *output++ = 'n'; break;
                case '\r': *output++ = '\\'; *output++ = 'r'; break;
                case '\t': *output++ = '\\'; *output++ = 't'; break;
                case '\v': *output++ = '\\'; *output++ = 'v'; break;
                case var _ when char.IsControl((char)rune.Value) || (escapeAllNonAscii && rune.Value >= 0x80):
                {
                    *output++ = '\\';
                    *output++ = 'u';
                    WriteByteAsLowercaseHex(ref output, (byte)(rune.Value >> 8));
                    WriteByteAsLowercaseHex(ref output, (byte)rune.Value);
                    break;
                }
                default: *output++ = (char)rune.Value; break;
            }
        }

        if (!omitQuotes) *output++ = '\"';
    }

    /// <summary>
    /// Advances output by two chars through the ref parameter, so the caller keeps writing after
    /// them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static unsafe void WriteByteAsLowercaseHex(ref char* output, byte b)
    {
        *output++ = StringExtensions.GetNibble(b >> 4);
        *output++ = StringExtensions.GetNibble(b & 0xF);
    }
}

/// <summary>
/// Stack-only delegate: a byte span over the caller's context plus a raw managed function pointer
/// whose first parameter is that span. Nothing checks m_method's type, so the target must have
/// exactly the signature Invoke casts to; a default instance has a zero pointer and reports IsNull.
/// </summary>
[StackDelegateMarker]
public readonly ref struct SAction
{
    /// <summary>
    /// Aliases the caller's context variable, so the target reads and writes it in place, and its
    /// changes are visible to the caller after Invoke.
    /// </summary>
    private readonly Span<byte> m_target;
    private readonly nint m_method;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private SAction(Span<byte> target, nint method)
    {
        this.m_target = target;
        this.m_method = method;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SAction Create<TContext>(ref TContext context, nint method)
    {
        // The span starts at context and covers SUnsafe.SizeOf<TContext>() bytes; the target must
        // reinterpret it as the same TContext.
        return new SAction(MemoryMarshal.CreateSpan(ref Unsafe.As<TContext, byte>(ref context), SUnsafe.SizeOf<TContext>()), method);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Invoke()
    {
        // Invoke does not consult IsNull, so a default instance must not be invoked.
        unsafe
        {
            ((delegate* managed<Span<byte>, void>)this.m_method)(this.m_target);
        }
    }

    public bool IsNull
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_method == 0;
    }
}

/// <summary>
/// Same layout as SAction; the target's parameters after the context span are the Invoke arguments
/// in order.
/// </summary>
[StackDelegateMarker]
public readonly ref struct SAction<TIn1>
{
    private readonly Span<byte> m_target;
    private readonly nint m_method;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private SAction(Span<byte> target, nint method)
    {
        this.m_target = target;
        this.m_method = method;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SAction<TIn1> Create<TContext>(ref TContext context, nint method)
    {
        return new SAction<TIn1>(MemoryMarshal.CreateSpan(ref Unsafe.As<TContext, byte>(ref context), SUnsafe.SizeOf<TContext>()), method);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Invoke(TIn1 arg1)
    {
        unsafe
        {
            ((delegate* managed<Span<byte>, TIn1, void>)this.m_method)(this.m_target, arg1);
        }
    }

    public bool IsNull
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_method == 0;
    }
}


[StackDelegateMarker]
public readonly ref struct SAction<TIn1, TIn2>
{
    private readonly Span<byte> m_target;
    private readonly nint m_method;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private SAction(Span<byte> target, nint method)
    {
        this.m_target = target;
        this.m_method = method;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SAction<TIn1, TIn2> Create<TContext>(ref TContext context, nint method)
    {
        return new SAction<TIn1, TIn2>(MemoryMarshal.CreateSpan(ref Unsafe.As<TContext, byte>(ref context), SUnsafe.SizeOf<TContext>()), method);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Invoke(TIn1 arg1, TIn2 arg2)
    {
        unsafe
        {
            ((delegate* managed<Span<byte>, TIn1, TIn2, void>)this.m_method)(this.m_target, arg1, arg2);
        }
    }

    public bool IsNull
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_method == 0;
    }
}

[StackDelegateMarker]
public readonly ref struct SAction<TIn1, TIn2, TIn3>
{
    private readonly Span<byte> m_target;
    private readonly nint m_method;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private SAction(Span<byte> target, nint method)
    {
        this.m_target = target;
        this.m_method = method;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SAction<TIn1, TIn2, TIn3> Create<TContext>(ref TContext context, nint method)
    {
        return new SAction<TIn1, TIn2, TIn3>(MemoryMarshal.CreateSpan(ref Unsafe.As<TContext, byte>(ref context), SUnsafe.SizeOf<TContext>()), method);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Invoke(TIn1 arg1, TIn2 arg2, TIn3 arg3)
    {
        unsafe
        {
            ((delegate* managed<Span<byte>, TIn1, TIn2, TIn3, void>)this.m_method)(this.m_target, arg1, arg2, arg3);
        }
    }

    public bool IsNull
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_method == 0;
    }
}

[StackDelegateMarker]
public readonly ref struct SAction<TIn1, TIn2, TIn3, TIn4>
{
    private readonly Span<byte> m_target;
    private readonly nint m_method;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private SAction(Span<byte> target, nint method)
    {
        this.m_target = target;
        this.m_method = method;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SAction<TIn1, TIn2, TIn3, TIn4> Create<TContext>(ref TContext context, nint method)
    {
        return new SAction<TIn1, TIn2, TIn3, TIn4>(MemoryMarshal.CreateSpan(ref Unsafe.As<TContext, byte>(ref context), SUnsafe.SizeOf<TContext>()), method);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Invoke(TIn1 arg1, TIn2 arg2, TIn3 arg3, TIn4 arg4)
    {
        unsafe
        {
            ((delegate* managed<Span<byte>, TIn1, TIn2, TIn3, TIn4, void>)this.m_method)(this.m_target, arg1, arg2, arg3, arg4);
        }
    }

    public bool IsNull
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_method == 0;
    }
}

/// <summary>
/// Same context-span and pointer pair, but the target returns TOut, which Invoke passes back to the
/// caller.
/// </summary>
[StackDelegateMarker]
public readonly ref struct SFunc<TOut>
{
    private readonly Span<byte> m_target;
    private readonly nint m_method;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private SFunc(Span<byte> target, nint method)
    {
        this.m_target = target;
        this.m_method = method;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SFunc<TOut> Create<TContext>(ref TContext context, nint method)
    {
        return new SFunc<TOut>(MemoryMarshal.CreateSpan(ref Unsafe.As<TContext, byte>(ref context), SUnsafe.SizeOf<TContext>()), method);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public TOut Invoke()
    {
        unsafe
        {
            return ((delegate* managed<Span<byte>, TOut>)this.m_method)(this.m_target);
        }
    }

    public bool IsNull
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_method == 0;
    }
}
