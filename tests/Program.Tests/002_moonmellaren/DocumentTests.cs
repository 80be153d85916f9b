/*
 * Exercises the Mellaren document model: it builds type definitions through refs, links fields and
 * records into their owners' lists, and finds them again through Types and the refs. It also
 * covers the JSON text that ToJson writes and LoadJson reads. The fixed guids tie the hand-written
 * c_json to the lookups, so the text and the asserts must change together. The text tests load,
 * write and reload to check that writing and reading agree. They also feed edited copies of c_json
 * to check which breaks are refused with InvalidDataException.
 */
using System;
using System.IO;
using Moon.Mellaren;
using Moon.Mellaren.DocModel;
using Xunit;
using Assert = Xunit.Assert;

namespace Program.Tests.Mellaren;

public class DocumentTests
{
    /// <summary>
    /// These three guids appear as uuids in c_json, so changing one here breaks the text tests'
    /// lookups.
    /// </summary>
    static readonly Guid s_record = Guid.Parse("6b1f0a43-2f1c-4c57-9b8e-0b0f8f6f1a10");
    static readonly Guid s_enum = Guid.Parse("0c9d8f7e-1a2b-4c3d-8e9f-a0b1c2d3e4f5");
    static readonly Guid s_class = Guid.Parse("a1a2a3a4-b1b2-c1c2-d1d2-e1e2e3e4e5e6");

    // A text in the format TextSerialization reads: a value record with two fields, an Int64 enum, a generic class.
    const string c_json = """
        {
          "mellaren_metadata": "game data",
          "metadata": { "items": [ { "name": "Game", "setting_id": "game", "set_uuid": "11111111-2222-3333-4444-555555555555",
            "data": [ { "uuid": "6b1f0a43-2f1c-4c57-9b8e-0b0f8f6f1a10", "version_id": 0, "version": 3 } ] } ] },
          "type_definitions": [
            { "uuid": "6b1f0a43-2f1c-4c57-9b8e-0b0f8f6f1a10", "kind": "Value", "name": { "full": "Stats" },
              "remote_type": { "address": "0x00000000000000FF" }, "is_serializable_object": true,
              "fields": [ { "offset": 0, "flags": null, "name": "Hp", "type": { "wk": "Int32", "args": 0 } },
                          { "offset": 4, "flags": null, "name": "Element",
                            "type": { "guid": "0c9d8f7e-1a2b-4c3d-8e9f-a0b1c2d3e4f5", "rank_or_arg": 0, "type_args": [] } } ] },
            { "uuid": "0c9d8f7e-1a2b-4c3d-8e9f-a0b1c2d3e4f5", "kind": "Enum", "remote_type": { "address": "0x10" }, "enum_type": "Int64",
              "raw_values": [ { "size": 6, "raw_value": 1, "name": "Fire" }, { "size": 6, "raw_value": -2, "name": "Ice" } ] },
            { "uuid": "a1a2a3a4-b1b2-c1c2-d1d2-e1e2e3e4e5e6", "kind": "Reference", "name": { "full": "Holder<TItem>" },
              "base_type": { "guid": "6b1f0a43-2f1c-4c57-9b8e-0b0f8f6f1a10", "rank_or_arg": 0, "type_args": [] },
              "interfaces": { "data": [ { "wk": "String", "args": 0 } ] }, "type_arguments": [ "TItem" ], "rank_or_arg": 0 }
          ]
        }
        """;

    // M3: a record with two fields and an enum, built in a document and found again through TypeAPI and the refs.
    [Fact]
    public void BuildsDefinitionsAndLooksThemUp()
    {
        var document = new Document();
        // UpdateOrCreateTypeDefinition returns a ref, so the assignments below change the stored
        // definition, not a copy.
        ref var enumType = ref document.UpdateOrCreateTypeDefinition(s_enum);
        enumType.Kind = TypeDefinitionKind.Enum;
        enumType.EnumUnderlyingType = EnumUnderlyingType.Int64;
        enumType.EnumMetadata = [new EnumMetadata { Size = 6, Value = 1, Name = "Fire" }, default];

        ref var record = ref document.UpdateOrCreateTypeDefinition(s_record);
        record.Kind = TypeDefinitionKind.Value;
        // Fields are created first and linked afterwards. Element goes in with AddLast, then Hp
        // with AddFirst, which gives the order Hp, Element checked further down.
        ref var hp = ref document.AddField("Hp", WellKnownType.Int32.ToRef(document).ToRaw());
        // The field's type points at the enum through a definition reference, which is how
        // elementField.TypeRaw.TypeDef reaches the enum later.
        ref var element = ref document.AddField("Element", new TypeReference.Raw { DefinitionRef = document.GetOrAddTypeDefinitionReference(s_enum) });
        record.Fields.AddLast(ref element);
        record.Fields.AddFirst(ref hp);

        ref var tuple = ref document.UpdateOrCreateTypeDefinition(s_class);
        tuple.Kind = TypeDefinitionKind.Record;
        // Both records reuse hp's type. Left and Right are added in order, so Right sits at
        // position 1.
        tuple.Records.AddLast(ref document.AddRecord(RecordDefinitionKind.Field, hp.TypeRaw, default, "Left"));
        tuple.Records.AddLast(ref document.AddRecord(RecordDefinitionKind.Field, hp.TypeRaw, default, "Right"));

        // The three definitions are the enum, the record and the class; Guid.Empty was never
        // added.
        Assert.Equal(3, document.Types.Count);
        Assert.True(document.Types.Contains(s_enum));
        Assert.False(document.Types.Contains(Guid.Empty));
        Assert.True(document.Types.TryLookup(s_record, out var recordRef));
        Assert.Contains(recordRef, document.Types);
        // found is a ref to the stored record, so the Remove further down changes the record's own
        // list.
        ref var found = ref recordRef.TypeDef;
        Assert.Equal(TypeDefinitionKind.Value, found.Kind);
        Assert.Equal(new[] { "Hp", "Element" }, Array.ConvertAll(found.Fields.ToArray(), f => document[f.ToIndex(document)].Name));
        // IndexOf finds a field by its ref; Element is second, at index 1.
        Assert.Equal(1, found.Fields.IndexOf(ref element));
        Assert.Equal((-1, -1, -1), (found.m_instanceHead.Index, found.m_derivedTypeHead.Index, found.m_derivedTypeNext.Index)); // no instances, no derived types yet

        // GetByName returns a nullable pair of position and field ref; the ! is safe here because
        // Element was added, while an unknown name such as Mp gives null.
        var (position, elementRef) = found.Fields.GetByName("Element")!.Value;
        ref var elementField = ref document[elementRef.ToIndex(document)];
        Assert.Equal(1, position);
        // Linking the field into the record's list made the record its owner.
        Assert.Equal(recordRef, elementField.Owner);
        Assert.Equal(TypeDefinitionKind.Enum, elementField.TypeRaw.TypeDef.Kind);
        Assert.Equal("Fire", elementField.TypeRaw.TypeDef.EnumMetadata![0].Name);
        Assert.Null(found.Fields.GetByName("Mp"));
        Assert.Equal(1, tuple.Records.GetByName("Right")!.Value.Item1);
        // The expected text includes the writer's exact newline and tab indentation, so a change
        // of layout in ToJson breaks this check.
        Assert.Contains("\"name\": \"Right\",\n\t\t\t\t\"type\": { \"wk\": \"Int32\"", document.ToJson());

        // After Hp is removed, Element moves to index 0 and the count drops to 1.
        found.Fields.Remove(ref hp);
        Assert.Equal(1, found.Fields.Count);
        Assert.Equal("Element", found.Fields[0].Name);
        // Removing a field that was never linked into that list throws ArgumentException.
        Assert.Throws<ArgumentException>(() => { var d = new Document(); d.UpdateOrCreateTypeDefinition(s_class).Fields.Remove(ref d.AddField("X", default)); });
    }

    // M4: hand-written text loaded, written back and loaded again gives the same definitions.
    [Fact]
    public void JsonTextRoundTrips()
    {
        // c_json's own spacing differs from the writer's, so only the second written text is
        // compared, with the first.
        var first = Document.LoadJson(c_json);
        var text = first.ToJson();
        var second = Document.LoadJson(text);
        Assert.Equal(text, second.ToJson());

        foreach (var document in new[] { first, second })
        {
            Assert.Equal("game data", document.MellarenMetadata);
            Assert.Equal(3, document.Types.Count);
            Assert.True(document.Types.TryLookup(s_record, out var recordRef));
            ref var record = ref recordRef.TypeDef;
            // The hex address "0x00000000000000FF" reads as 255.
            Assert.Equal(("Stats", TypeDefinitionKind.Value, 0xFFuL, true), (record.Name, record.Kind, record.RemoteTypeAddress, record.IsSerializableObject));
            Assert.Equal(2, record.Fields.Count);
            Assert.Equal(("Element", 4u, s_enum), (record.Fields[1].Name, record.Fields[1].Offset, record.Fields[1].TypeRaw.TypeDef.Uuid));
            Assert.Equal(WellKnownType.Int32, record.Fields[0].TypeRaw.WellKnownType);

            Assert.True(document.Types.TryLookup(s_enum, out var enumRef));
            var values = enumRef.TypeDef.EnumMetadata!;
            Assert.Equal(3, values.Length);
            // The raw value -2 is stored as the ulong with the same bits.
            Assert.Equal(("Ice", unchecked((ulong)-2L)), (values[1].Name, values[1].Value));

            Assert.True(document.Types.TryLookup(s_class, out var classRef));
            ref var holder = ref classRef.TypeDef;
            // TypeArgCount comes from the one entry in type_arguments.
            Assert.Equal(1u, holder.TypeArgCount);
            Assert.True(holder.TryGetBaseTypeRef(out var baseType));
            Assert.Equal(s_record, baseType.TypeDef.Uuid);
            Assert.Equal(WellKnownType.String, Assert.Single(holder.Interfaces.Types).WellKnownType);
        }

        Assert.Contains("\"type_arguments\": [\n\t\t\t\"TItem\"", text);
        Assert.Contains("\"setting_id\": \"game\"", text);
    }

    // Enum raw values are read by the enum's underlying type, whatever an entry's size; a metadata text that is an object is kept as its JSON.
    [Fact]
    public void LoadsEnumValuesAndObjectMetadata()
    {
        // Sizes become 8, yet the values come out as with size 6. The metadata object comes back
        // exactly as it was inserted, spacing included.
        var document = Document.LoadJson(c_json.Replace("\"size\": 6", "\"size\": 8").Replace("\"game data\"", "{ \"tool\": \"editor\" }"));
        Assert.True(document.Types.TryLookup(s_enum, out var enumRef));
        Assert.Equal((1uL, unchecked((ulong)-2L)), (enumRef.TypeDef.EnumMetadata![0].Value, enumRef.TypeDef.EnumMetadata[1].Value));
        Assert.Equal("{ \"tool\": \"editor\" }", document.MellarenMetadata);
    }

    // M4 errors: a required key missing, or a value of the wrong kind, is refused.
    [Theory]
    [InlineData("\"uuid\": \"6b1f0a43-2f1c-4c57-9b8e-0b0f8f6f1a10\", \"kind\": \"Value\"", "\"kind\": \"Value\"")]
    [InlineData("\"enum_type\": \"Int64\"", "\"enum_type\": \"Int65\"")]
    [InlineData("\"version\": 3", "\"version\": \"3\"")]
    [InlineData("\"type_arguments\": [ \"TItem\" ], ", "")]
    public void RefusesBrokenText(string good, string broken)
    {
        // This guard checks that each good fragment occurs in c_json. A Replace that matched
        // nothing would leave valid text, and the throw check would then fail for the wrong
        // reason.
        Assert.Contains(good, c_json);
        Assert.Throws<InvalidDataException>(() => Document.LoadJson(c_json.Replace(good, broken)));
    }

    // The writer's output is valid JSON also for an empty document and a class without type arguments.
    [Fact]
    public void WritesValidJsonForEmptyParts()
    {
        var document = new Document();
        Assert.Equal(0, Document.LoadJson(document.ToJson()).Types.Count);
        // System.Text.Json.JsonDocument.Parse throws on invalid JSON, so this checks that the
        // Content output of an empty document is well-formed.
        System.Text.Json.JsonDocument.Parse(document.ToJson(TextSerializationOptions.Content));

        // This definition has only a uuid; in the interpolated string, the doubled braces stand
        // for single braces.
        var scanned = Document.LoadJson($"{{ \"metadata\": {{ \"items\": [] }}, \"type_definitions\": [ {{ \"uuid\": \"{s_enum}\" }} ] }}");
        Assert.True(Document.LoadJson(scanned.ToJson()).Types.Contains(s_enum));

        // Unlike the class in c_json, this Reference class has no type arguments at all. It is
        // written and read back with TypeArgCount 0 instead of being refused.
        document.UpdateOrCreateTypeDefinition(s_class).Kind = TypeDefinitionKind.Reference;
        var reloaded = Document.LoadJson(document.ToJson());
        Assert.True(reloaded.Types.TryLookup(s_class, out var classRef));
        Assert.Equal((TypeDefinitionKind.Reference, 0u), (classRef.TypeDef.Kind, classRef.TypeDef.TypeArgCount));
    }
}
