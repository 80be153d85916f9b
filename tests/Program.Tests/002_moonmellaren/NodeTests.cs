/*
 * Tests for the document node model. They build typed content through the node factory, read it
 * back through the node extensions, and check the JSON text the document writes with the Content
 * and All options. They also check that node indices stay valid once the arena grows to many
 * thousands of nodes, whether the nodes are allocated in blocks or all at once.
 */
using System;
using System.Text.Json;
using Moon.Mellaren;
using Moon.Mellaren.DocModel;
using Xunit;
using Assert = Xunit.Assert;

namespace Program.Tests.Mellaren;

public class NodeTests
{
    // M3 (node API): a root composite with a value, an enum, an array and a sequence, built through NodeFactory,
    // read back through NodeExtensions and written as content.
    [Fact]
    public void BuildsContentAndReadsItBack()
    {
        var document = new Document();
        ref var element = ref document.UpdateOrCreateTypeDefinition(Guid.NewGuid());
        element.Kind = TypeDefinitionKind.Enum;
        (element.EnumUnderlyingType, element.EnumMetadata) = (EnumUnderlyingType.Int64, [new EnumMetadata { Size = 6, Value = 1, Name = "Fire" }, default]);
        ref var stats = ref document.UpdateOrCreateTypeDefinition(Guid.NewGuid());
        (stats.Kind, stats.IsSerializableObject) = (TypeDefinitionKind.Value, true);
        // The fields carry no type of their own; each node written below sets its type itself.
        foreach (var name in new[] { "Hp", "Element", "Scores", "Tags" })
            stats.Fields.AddLast(ref document.AddField(name, default));

        var root = document.Nodes.Factory.Composite(TypeReference.FromRaw(document, stats.GetTypeReference()));
        var hp = root.Value();
        (hp.Type, hp.RawValue) = (WellKnownType.Int32, 120);
        // -2 is stored as its two's-complement ulong and read back through a cast to long.
        root.Enum(ref element).RawValue = unchecked((ulong)-2L);
        var scores = root.Array(WellKnownType.GenericArray.ToRef(document));
        scores.Value().RawValue = 7;
        scores.Value().RawValue = 8;
        root.Sequence().Enum(element.Index.ToRef(document)).RawValue = 1;

        ref var node = ref document.Nodes.Root;
        var children = node.Children();
        // Eight nodes: the root, the value, the enum, the array with its two values, the sequence
        // and its enum.
        Assert.Equal((4, 8), (children.Count, document.Nodes.AllocatedCount));
        Assert.Equal((WellKnownType.Int32, 120uL), (children[0].Value().Type, children[0].Value().RawValue));
        Assert.Equal(-2L, (long)children[1].EnumValue().RawValue);
        Assert.Equal(8uL, children[2].Children()[1].Value().RawValue);
        Assert.Equal(1uL, children[3].Children()[0].EnumValue().RawValue);
        // The root is a composite and its first child a plain value, so asking either for the
        // wrong kind throws.
        Assert.Throws<DocumentException>(() => document.Nodes.Root.Value());
        Assert.Throws<DocumentException>(() => document.Nodes.Root.Children()[0].EnumValue());

        // The path runs through nested "element" objects to the root node's JSON, whose "value"
        // array holds the four children in field order.
        var content = JsonDocument.Parse(document.ToJson(TextSerializationOptions.Content)).RootElement
            .GetProperty("content").GetProperty("<>").GetProperty("element").GetProperty("element");
        var values = content.GetProperty("value");
        Assert.Equal(4, values.GetArrayLength());
        Assert.Equal(-2, values[1].GetProperty("raw_value").GetInt64());
        Assert.Equal(2, values[2].GetProperty("children").GetArrayLength());
        Assert.Equal(1, values[3].GetProperty("children")[0].GetProperty("raw_value").GetInt64());
    }

    // The whole text (All) holds the content, and a map node writes its keys and values as its children.
    [Fact]
    public void WritesMapEntriesWithAllOptions()
    {
        var document = new Document();
        ref var element = ref document.UpdateOrCreateTypeDefinition(Guid.NewGuid());
        element.Kind = TypeDefinitionKind.Enum;
        (element.EnumUnderlyingType, element.EnumMetadata) = (EnumUnderlyingType.Int64, [new EnumMetadata { Size = 6, Value = 1, Name = "Fire" }, default]);
        var map = document.Nodes.Factory.Map();
        map.Enum(ref element).RawValue = 1;
        map.Enum(ref element).RawValue = unchecked((ulong)-2L);

        var children = JsonDocument.Parse(document.ToJson(TextSerializationOptions.All)).RootElement
            .GetProperty("content").GetProperty("<>").GetProperty("element").GetProperty("element").GetProperty("children");
        Assert.Equal((2, 1L, -2L), (children.GetArrayLength(), children[0].GetProperty("raw_value").GetInt64(), children[1].GetProperty("raw_value").GetInt64()));
    }

    // More nodes than the arena's first 256 chunks hold, allocated a block at a time or at once, stay reachable.
    [Fact]
    public void HoldsMoreThan65536Nodes()
    {
        var document = new Document();
        // 300 blocks of 256 make 76800 nodes, so the last index is 76799.
        for (var idx = 0; idx < 300; idx++)
            document.AllocateChildren(256, default);
        var fresh = new Document();
        // One request of 70000 nodes; its last node, 69999 past the returned start, must resolve
        // to that same index.
        var first = fresh.AllocateChildren(70000, default);
        Assert.Equal(300 * 256 - 1, document[new NodeIndex(300 * 256 - 1)].Location.Index);
        Assert.Equal(first.Index + 69999, fresh[new NodeIndex(first.Index + 69999)].Location.Index);
    }
}
