/*
 * Parses JSON text once into a tree of Slot objects: objects, arrays and strings get their own
 * subclasses, while numbers, booleans and null keep their JsonElement. Object lookups scan members
 * in document order. The Require methods turn a missing key or a value of the wrong JSON kind into
 * InvalidDataException naming the key. String also writes values back out as JSON text into a
 * StringBuilder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Moon.Tools
{
    /// <summary>
    /// A DOM-style JSON reader: the whole text is parsed (by System.Text.Json) into slots that can be looked up by key.
    /// Required values that are missing or of the wrong kind throw <see cref="InvalidDataException"/>.
    /// </summary>
    internal static class JsonParser
    {
        static readonly JsonSerializerOptions s_writeOptions = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public static Slot ParseJson(string json)
        {
            // The document is disposed when the method returns, so the root is cloned first; the
            // clone stays readable after that.
            using var document = JsonDocument.Parse(json);
            return Slot.Create(document.RootElement.Clone());
        }

        public class Slot
        {
            private protected readonly JsonElement m_element;

            private protected Slot(JsonElement element) => m_element = element;

            /// <summary>
            /// Builds the whole subtree at once, since objects and arrays call back here for every
            /// child.
            /// </summary>
            internal static Slot Create(JsonElement element) => element.ValueKind switch
            {
                JsonValueKind.Object => new Object(element),
                JsonValueKind.Array => new ArraySlot(element),
                JsonValueKind.String => new String(element.GetString()!, element),
                _ => new Slot(element.Clone()),
            };

            /// <summary>
            /// A kind mismatch throws InvalidDataException naming the kind found, e.g. "Expected an
            /// object but got Array."
            /// </summary>
            public Object AsObject() => this as Object ?? throw Invalid("an object");
            public ArraySlot AsArray() => this as ArraySlot ?? throw Invalid("an array");
            /// <summary>
            /// Returns the JSON text as written, so the number 1.50 stays "1.50"; String overrides
            /// this with its unquoted value.
            /// </summary>
            public virtual string CopyToString() => m_element.GetRawText();

            internal JsonElement Element => m_element;

            private protected InvalidDataException Invalid(string expected) =>
                new InvalidDataException($"Expected {expected} but got {m_element.ValueKind}.");
        }

        public sealed class String : Slot
        {
            public readonly string Value;

            /// <summary>
            /// Key names built by Object.Keys pass no element, so their Element is default, with
            /// kind Undefined.
            /// </summary>
            internal String(string value, JsonElement element = default) : base(element) => Value = value;

            public override string CopyToString() => Value;
            /// <summary>
            /// Parses with the invariant culture; text that is not a number, or a value above
            /// 4294967295, makes uint.Parse throw.
            /// </summary>
            public uint ToUInt32() => uint.Parse(Value, CultureInfo.InvariantCulture);

            /// <summary>Appends a value as JSON: a string quoted and escaped (null as <c>null</c>), a number as is.</summary>
            public static void Append(StringBuilder sb, string? value)
            {
                if (value is null)
                    sb.Append("null");
                else
                    sb.Append(JsonSerializer.Serialize(value, s_writeOptions));
            }

            public static void Append(StringBuilder sb, long value) => sb.Append(value);
            public static void Append(StringBuilder sb, ulong value) => sb.Append(value);
        }

        /// <summary>A JSON array (the member <see cref="Array"/> holds its entries).</summary>
        public sealed class ArraySlot : Slot, IEnumerable<Slot>
        {
            public readonly Slot[] Array;

            internal ArraySlot(JsonElement element) : base(element)
            {
                Array = new Slot[element.GetArrayLength()];
                var idx = 0;
                foreach (var item in element.EnumerateArray())
                    Array[idx++] = Create(item);
            }

            public IReadOnlyList<Slot> Entries => Array;
            public int Length => Array.Length;
            public Slot this[int index] => Array[index];

            /// <summary>
            /// Array here is the field, so this calls the Slot[] extension below, which puts the
            /// index in its error message.
            /// </summary>
            public int RequireInt32(int index) => Array.RequireInt32(index);

            public IEnumerator<Slot> GetEnumerator() => ((IEnumerable<Slot>)Array).GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        public readonly struct Member
        {
            public readonly String Name;
            public readonly Slot Value;

            internal Member(String name, Slot value)
            {
                Name = name;
                Value = value;
            }
        }

        public sealed class MemberList : IEnumerable<Member>
        {
            public readonly Member[] Array;

            internal MemberList(Member[] array) => Array = array;

            public IEnumerator<Member> GetEnumerator() => ((IEnumerable<Member>)Array).GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        public sealed class Object : Slot
        {
            /// <summary>
            /// A list, not a dictionary: members keep document order, and a repeated key keeps
            /// every entry, but lookups scan linearly and find only the first.
            /// </summary>
            readonly List<KeyValuePair<string, Slot>> m_members = new();

            internal Object(JsonElement element) : base(element)
            {
                foreach (var property in element.EnumerateObject())
                    m_members.Add(new(property.Name, Create(property.Value)));
            }

            /// <summary>
            /// The position follows document order; ShortcutFor moves a key to the end, which
            /// shifts the positions after it.
            /// </summary>
            public Slot this[int index] => m_members[index].Value;
            public Slot? this[string key] => TryGetValue(key, out var value) ? value : null;

            /// <summary>
            /// Builds a new array on every call.
            /// </summary>
            public MemberList Keys => new(m_members.ConvertAll(m => new Member(new String(m.Key), m.Value)).ToArray());

            public bool HasKey(string key) => TryGetValue(key, out _);

            public bool TryGetValue(string key, out Slot value)
            {
                foreach (var member in m_members)
                {
                    if (member.Key == key)
                    {
                        value = member.Value;
                        return true;
                    }
                }

                value = null!;
                return false;
            }

            /// <summary>Refuses an object that holds none of the keys its reader knows.</summary>
            public void RequireKeys(string[] knownKeys)
            {
                // Passes as soon as one key is found; an empty knownKeys array always throws.
                foreach (var key in knownKeys)
                {
                    if (HasKey(key))
                        return;
                }

                throw new InvalidDataException($"Expected one of the keys {string.Join(", ", knownKeys)}.");
            }

            /// <summary>Makes <paramref name="key"/> stand for <paramref name="slot"/>.</summary>
            public void ShortcutFor(string key, Slot slot)
            {
                // Drops every entry with the key, repeats included, then appends one: members a,
                // b, c become b, c, a after ShortcutFor("a", x), with a now x.
                m_members.RemoveAll(m => m.Key == key);
                m_members.Add(new(key, slot));
            }

            public Slot Require(string key) =>
                TryGetValue(key, out var value) ? value : throw new InvalidDataException($"Missing required key \"{key}\".");

            public Object RequireObject(string key) => Require(key).AsObject();
            public ArraySlot RequireArray(string key) => Require(key).AsArray();
            /// <summary>
            /// A value of another kind, such as the number 5, throws Mismatch and is not converted.
            /// </summary>
            public string RequireString(string key) => (Require(key) as String ?? throw Mismatch(key, "a string")).Value;
            public string RequireIdentifier(string key) => RequireString(key);

            /// <summary>
            /// Guid.TryParse accepts the usual formats, with or without hyphens and braces.
            /// </summary>
            public Guid RequireGuid(string key) =>
                Guid.TryParse(RequireString(key), out var uuid) ? uuid : throw Mismatch(key, "a uuid");

            /// <summary>
            /// Enum.TryParse matches names case-sensitively and also accepts numeric text such as
            /// "3", even when no member has that value.
            /// </summary>
            public T RequireEnum<T>(string key) where T : struct, Enum =>
                Enum.TryParse<T>(RequireString(key), out var value) ? value : throw Mismatch(key, typeof(T).Name);

            public ulong RequireHexUInt64(string key)
            {
                var text = RequireString(key);
                // An optional 0x or 0X prefix is stripped, so "0x1F" gives 31; a value above
                // 0xFFFFFFFFFFFFFFFF fails and throws Mismatch.
                if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    text = text[2..];
                return ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value)
                    ? value : throw Mismatch(key, "a hexadecimal number");
            }

            public bool RequireBool(string key, out int value)
            {
                var kind = Require(key).Element.ValueKind;
                // Only JSON true and false pass; the string "true" or the number 1 throws.
                if (kind is not (JsonValueKind.True or JsonValueKind.False))
                    throw Mismatch(key, "a boolean");
                value = kind == JsonValueKind.True ? 1 : 0;
                return value != 0;
            }

            /// <summary>
            /// Number checks the kind, then JsonElement's getters throw FormatException when the
            /// number does not fit the type, e.g. 1.5 or 3000000000 for Int32.
            /// </summary>
            public int RequireInt32(string key) => Number(Require(key), key).GetInt32();
            public ushort RequireUInt16(string key) => Number(Require(key), key).GetUInt16();
            public uint RequireUInt32(string key) => Number(Require(key), key).GetUInt32();
            public long RequireInt64(string key) => Number(Require(key), key).GetInt64();
            public ulong RequireUInt64(string key) => Number(Require(key), key).GetUInt64();
            public float RequireFloat(string key) => Number(Require(key), key).GetSingle();
            public double RequireDouble(string key) => Number(Require(key), key).GetDouble();

            static InvalidDataException Mismatch(string key, string expected) =>
                new InvalidDataException($"Expected {expected} at key \"{key}\".");
        }

        /// <summary>
        /// The index, written in invariant digits, stands in for the key in the error message; an
        /// index outside the array throws from the array access.
        /// </summary>
        public static int RequireInt32(this Slot[] array, int index) =>
            Number(array[index], index.ToString(CultureInfo.InvariantCulture)).GetInt32();

        /// <summary>
        /// Returns the element itself, so each caller picks the getter for the width it needs.
        /// </summary>
        static JsonElement Number(Slot slot, string key) => slot.Element.ValueKind == JsonValueKind.Number
            ? slot.Element : throw new InvalidDataException($"Expected a number at \"{key}\".");
    }
}
