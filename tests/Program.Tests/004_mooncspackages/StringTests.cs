/*
 * Exercises Moon.Utils helpers for GUID writing and parsing in a StringBuilder, Ascii85 encoding,
 * C# literal escaping and multi-character replacement, each with a success test and a bad-input
 * test. It also checks BitwiseComparer on a plain two-int struct and the bracket tags of
 * TestTagHelper. It covers the stack delegate types SFunc, SAction and SComparer, which pair a
 * local passed by ref with a managed function pointer that receives that local's bytes as a
 * Span<byte>.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Moon;
using Moon.Utils;
using Xunit;
using Assert = Xunit.Assert;

namespace Program.Tests.MoonCommon
{
    public unsafe class StringTests
    {
        [Fact]
        public void C5_StringHelpers_GuidAscii85LiteralReplace()
        {
            var guid = Guid.NewGuid();
            // AppendGuid writes the hyphenated 36-character "D" form after the existing text. The
            // 3 passed to TryParseGuid skips the "id=" prefix.
            var sb = new StringBuilder("id=").AppendGuid(guid);
            Assert.Equal("id=" + guid.ToString("D"), sb.ToString());
            Assert.True(sb.TryParseGuid(out var parsed, 3));
            Assert.Equal(guid, parsed);

            ReadOnlySpan<byte> man = "Man "u8;
            // Four input bytes become five characters. The seven-byte round trip below includes 0
            // and 255 and ends in a partial group of three bytes.
            Assert.Equal("9jqo^", man.ToAscii85());
            var bytes = new byte[] { 1, 2, 3, 4, 5, 0, 255 };
            var back = new byte[bytes.Length];
            Assert.True(((ReadOnlySpan<byte>)bytes).ToAscii85().TryParseAscii85(back));
            Assert.Equal(bytes, back);

            // With default options the result gets quotes, and newline, quote and U+0001 are
            // escaped, while é is kept as is.
            Assert.Equal("\"a\\n\\\"b\\u0001é\"", "a\n\"b\u0001é".ToCSharpStringLiteral());
            // Every character found in the given set is replaced by the one substitute.
            Assert.Equal("a_b_c", "a-b.c".ReplaceManyCharacters("-.".AsMemory(), '_'));
        }

        [Fact]
        public void C5_Rules_BadInputRefused()
        {
            // Rejected in turn: a non-hex digit, a wrong separator, and text too short to hold a
            // GUID.
            Assert.False(new StringBuilder("0123456g-0000-0000-0000-000000000000").TryParseGuid(out _));
            Assert.False(new StringBuilder("01234567+0000-0000-0000-000000000000").TryParseGuid(out _));
            Assert.False(new StringBuilder("01234567-0000").TryParseGuid(out _));
            // '~' lies outside the Ascii85 alphabet, and five characters decode to four bytes,
            // which do not fit in three.
            Assert.False("9jq~^".TryParseAscii85(new byte[4]));
            Assert.False("9jqo^".TryParseAscii85(new byte[3]));
            // "z" stands for a group of four zero bytes.
            Assert.True("z".TryParseAscii85(new byte[4]));
            Assert.Equal("a\\u00e9", "aé".ToCSharpStringLiteral(omitQuotes: true, escapeAllNonAscii: true));
            // When no character matches, the same string instance comes back rather than a copy.
            Assert.Same("abc", "abc".ReplaceManyCharacters("x".AsMemory(), '_'));
        }

        /// <summary>
        /// Two ints leave no padding, so comparing bytes gives the same result as comparing fields.
        /// </summary>
        struct Pair
        {
            public int A, B;
        }

        [Fact]
        public void C12_BitwiseComparer_EqualsCompareHash()
        {
            var x = new Pair { A = 1, B = 2 };
            var y = new Pair { A = 1, B = 2 };
            var z = new Pair { A = 1, B = 3 };
            Assert.True(BitwiseComparer.Equals(in x, in y));
            Assert.False(BitwiseComparer.Equals(in x, in z));
            Assert.True(BitwiseComparer.Compare(in x, in z) < 0 && BitwiseComparer.Compare(in z, in x) > 0);
            Assert.Equal(BitwiseComparer.GetHashCode(in x), BitwiseComparer.GetHashCode(in y));
            // The set drops y as a duplicate of x, so only x and z remain.
            var set = new HashSet<Pair>(BitwiseComparer.EqualityComparer<Pair>.Instance) { x, y, z };
            Assert.Equal(2, set.Count);
        }

        [Fact]
        public void C16_TestTagHelper_TagAndExtract()
        {
            // Leading and trailing spaces and the line break are removed before the text is
            // wrapped in matching tags. With the last argument true, the text sits on its own
            // lines, except when it is empty, as in the GUID case.
            var tagged = TestTagHelper.TagString(" line1\r\nline2 ", TestTagHelper.TestTypeTag.Comment, false);
            Assert.Equal("[Comment]line1line2[/Comment]", tagged);
            Assert.Equal("line1line2", TestTagHelper.ExtractText(tagged, out var tag));
            Assert.Equal(TestTagHelper.TestTypeTag.Comment, tag);
            Assert.Equal("[GUID][/GUID]", TestTagHelper.TagString("", TestTagHelper.TestTypeTag.GUID, true));
            Assert.Equal($"[Metrics]{Environment.NewLine}x{Environment.NewLine}[/Metrics]", TestTagHelper.TagString("x", TestTagHelper.TestTypeTag.Metrics, true));
            // Untagged text comes back unchanged, with the tag set to None.
            Assert.Equal("plain", TestTagHelper.ExtractText("plain", out tag));
            Assert.Equal(TestTagHelper.TestTypeTag.None, tag);
        }

        /// <summary>
        /// The span holds the bytes of the local passed to Create; with offset 40, AddContext
        /// returns 40 + 2 = 42.
        /// </summary>
        static int AddContext(Span<byte> target, int x) => MemoryMarshal.Read<int>(target) + x;

        /// <summary>
        /// The write goes through the span into slot itself, which is why slot reads 7 afterwards.
        /// </summary>
        static void StoreInContext(Span<byte> target, int x) => MemoryMarshal.Write(target, in x);

        /// <summary>
        /// Ignores the context and orders by key, highest first. A stable sort keeps equal keys in
        /// input order: b, d, then a, c.
        /// </summary>
        static int ByKeyDescending(Span<byte> target, (int Key, char Tag) a, (int Key, char Tag) b) => b.Key.CompareTo(a.Key);

        [Fact]
        public void C17_StackDelegates_InvokeWithContext()
        {
            var offset = 40;
            var add = SFunc<int, int>.Create(ref offset, (IntPtr)(delegate* managed<Span<byte>, int, int>)&AddContext);
            Assert.Equal(42, add.Invoke(2));
            Assert.False(add.IsNull);

            var slot = 0;
            SAction<int>.Create(ref slot, (nint)(delegate* managed<Span<byte>, int, void>)&StoreInContext).Invoke(7);
            Assert.Equal(7, slot);

            var unused = 0;
            var pairs = new[] { (1, 'a'), (2, 'b'), (1, 'c'), (2, 'd') };
            pairs.StableSort(SComparer<(int, char)>.Create(ref unused, (IntPtr)(delegate* managed<Span<byte>, (int, char), (int, char), int>)&ByKeyDescending));
            Assert.Equal("bdac", string.Concat(Array.ConvertAll(pairs, p => p.Item2)));
            // A default value holds no function pointer, so IsNull is true.
            Assert.True(default(SFunc<int, int>).IsNull);
        }
    }
}
