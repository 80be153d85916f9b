/*
 * Exercises the Moon JSON tools: SharedJsonParser and SharedJsonBuilder instances taken with Get
 * and disposed after use, readers that match an object's keys against a list of expected keys, the
 * raw tokenizer, and number and substring parsing. Reading only moves forward: each TryGetSlot
 * consumes one key, so repeated calls with the same list step through the object in document order
 * until they give null. Builder output is parsed again to show that escapes round-trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moon;
using Xunit;
using Assert = Xunit.Assert;

namespace Program.Tests.MoonCommon
{
    public class JsonTests
    {
        /// <summary>
        /// One key list serves several reads, and TryGetSlot reports which entry matched through
        /// index and key.
        /// </summary>
        static readonly string[] s_keys = { "a", "b", "c" };

        [Fact]
        public void C1_SharedJsonParser_ReadsObjectKeyByKey()
        {
            using var shared = SharedJsonParser.Get("{\"a\":1,\"b\":[true,\"x\"],\"c\":{\"d\":null}}");
            using var obj = shared.Instance.RootSlot().ReadObject();
            // The first call matches "a" as entry 0, and the next two calls reach "b" and "c" in
            // turn.
            Assert.Equal(1, obj.TryGetSlot(s_keys, out var index, out var key)!.Value.ReadNumber().AsInt32);
            Assert.Equal(("a", 0), (key, index));
            using (var array = obj.TryGetSlot(s_keys, out index, out key)!.Value.ReadArray())
            {
                Assert.True(array.TryGetSlot()!.Value.ReadBool());
                Assert.Equal("x", array.TryGetSlot()!.Value.ReadString());
                // After the last element the array reader gives null.
                Assert.Null(array.TryGetSlot());
            }
            using (var inner = obj.TryGetSlot(s_keys, out index, out key)!.Value.ReadObject())
            {
                Assert.Equal("c", key);
                // A JSON null read as a string comes back as the text "null".
                Assert.Equal("null", inner.TryGetSlot(new[] { "d" }, out _, out key)!.Value.ReadString());
                Assert.Null(inner.TryGetSlot(new[] { "d" }, out _, out _));
            }
            // Once every key has been consumed, the object gives null.
            Assert.Null(obj.TryGetSlot(s_keys, out _, out _));
        }

        [Fact]
        public void C1_KeyNotFoundBehavior()
        {
            const string json = "{\"x\":{\"y\":[1,2]},\"z\":\"q\",\"b\":2.5}";
            using (var shared = SharedJsonParser.Get(json))
            using (var obj = shared.Instance.RootSlot().ReadObject())
            {
                // Return: nothing is consumed, the unknown key comes back and can then be read
                Assert.Null(obj.TryGetSlot(s_keys, out _, out var key));
                // The unknown key "x" is returned in key while its value stays unread, so the next
                // call, with a list holding "x", gets that value.
                Assert.Equal("x", key);
                Assert.Equal(JsonToken.ObjectBeg, obj.TryGetSlot(new[] { "x" }, out _, out _)!.Value.Peek());
            }
            using (var shared = SharedJsonParser.Get(json))
            using (var obj = shared.Instance.RootSlot().ReadObject())
            {
                // Skip: unknown keys and their nested values are passed over
                Assert.Equal(2.5, obj.TryGetSlot(s_keys, out _, out var key, JsonParser.KeyNotFoundBehavior.Skip)!.Value.ReadNumber().AsDouble);
                // "x" and "z" are not in s_keys, so the first match is "b", holding 2.5.
                Assert.Equal("b", key);
                Assert.Null(obj.TryGetSlot(s_keys, out _, out _, JsonParser.KeyNotFoundBehavior.Skip));
            }
            using (var shared = SharedJsonParser.Get(json))
            {
                var obj = shared.Instance.RootSlot().ReadObject();
                // The error message names the unexpected key inside quotes.
                var error = Assert.Throws<ArgumentException>(() => obj.TryGetSlot(s_keys, out _, out _, JsonParser.KeyNotFoundBehavior.Throw));
                Assert.Contains("\"x\"", error.Message);
            }
        }

        [Fact]
        public void C1_JsonTokenizer_TokensAndEscapes()
        {
            const string json = " [\"a\\n\\u0041\", -7 ]";
            var sb = new System.Text.StringBuilder();
            var span = new Substr(json);
            // Each Next returns a token and the remaining input through out span. String text goes
            // into sb, and a number goes into the last out.
            Assert.Equal(JsonToken.ArrayBeg, JsonTokenizer.Next(json, span, out span, sb, out _));
            Assert.Equal(JsonToken.String, JsonTokenizer.Next(json, span, out span, sb, out _));
            Assert.Equal("a\nA", sb.ToString());
            Assert.Equal(JsonToken.SeparatorComma, JsonTokenizer.Next(json, span, out span, sb, out _));
            Assert.Equal(JsonToken.Primitive, JsonTokenizer.Next(json, span, out span, sb, out var number));
            Assert.Equal(-7L, number.AsInt64);
            Assert.Equal(JsonToken.ArrayEnd, JsonTokenizer.Next(json, span, out span, sb, out _));
            // After "]" no input is left, and Next gives Break.
            Assert.Equal(JsonToken.Break, JsonTokenizer.Next(json, span, out _, sb, out _));
        }

        [Fact]
        public void C2_SharedJsonBuilder_WritesEscapedJsonThatReadsBack()
        {
            string text;
            using (var shared = SharedJsonBuilder.Get())
            {
                using (var obj = shared.Instance.RootSlot().BuildObject())
                {
                    // Slots are written in order, and disposing a nested builder closes it before
                    // the parent continues.
                    obj.Slot("a").Write(1.5f);
                    using (var array = obj.Slot("b").BuildArray())
                    {
                        array.Slot().Write(true);
                        array.Slot().Write("q\"\n;");
                    }
                    obj.Slot("c\"").WriteNull();
                }
                text = shared.Instance.ToString();
            }
            // Quotes and newlines are escaped in both values and keys, ";" is left as is, and 1.5f
            // prints as 1.5.
            Assert.Equal("{\"a\":1.5,\"b\":[true,\"q\\\"\\n;\"],\"c\\\"\":null}", text);
            using var parser = SharedJsonParser.Get(text);
            using var read = parser.Instance.RootSlot().ReadObject();
            Assert.Equal(1.5, read.TryGetSlot(s_keys, out _, out _)!.Value.ReadNumber().AsDouble);
            using var readArray = read.TryGetSlot(s_keys, out _, out _)!.Value.ReadArray();
            Assert.True(readArray.TryGetSlot()!.Value.ReadBool());
            Assert.Equal("q\"\n;", readArray.TryGetSlot()!.Value.ReadString());

            using (var shared = SharedJsonBuilder.Get())
            {
                using (var array = shared.Instance.RootSlot().BuildArray())
                {
                    array.Slot().Write(-12345678901.25);
                    array.Slot().Write(-1.2345678901234567E+300);
                }
                // Both doubles are written with all their digits, and the large exponent uses E
                // notation.
                Assert.Equal("[-12345678901.25,-1.2345678901234567E+300]", shared.Instance.ToString());
            }
        }

        [Fact]
        public unsafe void C3_NumbersAndSubstrings()
        {
            // ulong.MaxValue and int.MinValue parse, while one past each fails. "12a" fails as
            // both types, and floats need plain digits.
            const string text = "x 18446744073709551615 -2147483648 12a 18446744073709551616 2147483648 3.25 0.5 -0.75 05 -05";
            var parts = new Substr(text).Split(text, " ", StringSplitOptions.RemoveEmptyEntries);
            Assert.True(parts[1].TryParseU64(text, out var u64) && u64 == ulong.MaxValue);
            Assert.True(parts[2].TryParseInt(text, out var i32) && i32 == int.MinValue);
            Assert.False(parts[3].TryParseU64(text, out _));
            Assert.False(parts[3].TryParseInt(text, out _));
            Assert.False(parts[4].TryParseU64(text, out _));
            Assert.False(parts[5].TryParseInt(text, out _));
            Assert.True(parts[6].TryParseFloat(text, out var f32) && f32 == 3.25f);
            Assert.True(parts[7].TryParseFloat(text, out f32) && f32 == 0.5f);
            Assert.True(parts[8].TryParseFloat(text, out f32) && f32 == -0.75f);
            // A leading zero makes "05" and "-05" invalid as floats.
            Assert.False(parts[9].TryParseFloat(text, out _) || parts[10].TryParseFloat(text, out _));
            Assert.Throws<FormatException>(() => parts[3].ParseInt(text));
            // Extra dots, trailing letters and an exponent marker with no digits all fail.
            foreach (var bad in new[] { "1.2.3", "1a", "2.5x", "-1.2.3", "-4a", "-2.5e" })
                Assert.False(new Substr(bad).TryParseFloat(bad, out _), bad);
            const string listed = "a,b,";
            // With None, the trailing comma leaves an empty last part, and RemoveEmptyEntries
            // drops it.
            Assert.Equal(new[] { "a", "b", "" }, new Substr(listed).Split(listed, ",", StringSplitOptions.None).Select(p => p.ToString(listed)));
            Assert.Equal(2, new Substr(listed).Split(listed, ",", StringSplitOptions.RemoveEmptyEntries).Count);

            // long.MinValue prints in full, sign included.
            Assert.Equal("-9223372036854775808", new JsonNumber(long.MinValue).ToString());
            // 3.25 reads as a double but not as an Int32, and "12a" is no Int64.
            Assert.True(new JsonNumber(text, parts[6]).TryAsDouble(out var f64) && f64 == 3.25);
            Assert.False(new JsonNumber(text, parts[6]).TryAsInt32(out _));
            Assert.False(new JsonNumber(text, parts[3]).TryAsInt64(out _));
            // 3 as ulong, as long and as double count as one set entry.
            Assert.Single(new HashSet<JsonNumber> { new JsonNumber(3UL), new JsonNumber(3L), new JsonNumber(3.0) });
            // Narrowing checks the range: 2^32 does not fit uint, 300 does not fit byte,
            // 2147483648 does not fit int and -129 does not fit sbyte, while -128 fits exactly.
            Assert.False(new JsonNumber(4294967296UL).TryAsUInt32(out _) || new JsonNumber(300L).TryAsByte(out _));
            Assert.False(new JsonNumber(2147483648L).TryAsInt32(out _) || new JsonNumber(-129L).TryAsSByte(out _));
            Assert.True(new JsonNumber(-128L).TryAsSByte(out var i8) && i8 == -128);
            // MaxLengthI16 sizes the stack buffer, and WriteI16 returns the number of characters
            // written, 6 for "-32768".
            char* buffer = stackalloc char[UnsafeStringUtility.MaxLengthI16];
            Assert.Equal("-32768", new string(buffer, 0, UnsafeStringUtility.WriteI16(buffer, short.MinValue)));
        }
    }
}
