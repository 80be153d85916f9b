using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Moon.Mellaren;
using Moon.Mellaren.DocModel;
using Moon.Mellaren.Migrations;
using Moon.Mellaren.Scanning;
using Xunit;
using Assert = Xunit.Assert;

namespace Program.Tests.Mellaren;

/// <summary>
/// Unsafe for the function pointers handed to the journal and the pinned buffer in the endianness
/// test.
/// </summary>
public unsafe class MigrationTests
{
    /// <summary>
    /// Fresh GUIDs per run, so the type identities never clash with another test's definitions.
    /// </summary>
    static readonly Guid s_type = Guid.NewGuid(), s_other = Guid.NewGuid();
    /// <summary>
    /// Shared by both upgrade steps and their version callbacks; the journal test clears it first
    /// and then checks the exact call order.
    /// </summary>
    static readonly List<string> s_calls = new();

    /// <summary>
    /// UpgradeType takes its step as an nint, so a static method's address is cast here; the method
    /// must stay static to have one.
    /// </summary>
    static nint Fn(delegate*<Document, void> fn) => (nint)fn;

    // 1 -> 2: a field appended, one renamed; 2 -> 3: a value field and a referenced one removed, one retyped.
    static void Upgrade1(Document document)
    {
        ref var type = ref document.UpdateOrCreateTypeDefinition(s_type);
        MigrationUtils.AppendField(ref type, WellKnownType.Int64.ToRef(document), "Mp");
        MigrationUtils.RenameField(ref type, "Old", "New");
        s_calls.Add("1->2");
    }

    static void Upgrade2(Document document)
    {
        ref var type = ref document.UpdateOrCreateTypeDefinition(s_type);
        // After Upgrade1 the fields are Hp, New, Other, Mp; removing Hp and Other leaves New and
        // Mp.
        MigrationUtils.RemoveField(ref type, "Hp");
        MigrationUtils.RemoveField(ref type, "Other");
        // A ref into the document's field storage, so that ChangeType edits the stored field
        // rather than a copy.
        ref var field = ref document[type.Fields.GetByName("New")!.Value.Item2.ToIndex(document)];
        MigrationUtils.ChangeType(ref field, WellKnownType.Int64.ToRef(document));
        s_calls.Add("2->3");
    }

    static string Fields(Document document)
    {
        var names = "";
        // Each entry ends with a space, so the expected strings carry a trailing one.
        foreach (var field in document.UpdateOrCreateTypeDefinition(s_type).Fields)
            names += field.Name + ":" + field.TypeRaw.WellKnownType + " ";
        return names;
    }

    // A document whose root node is of s_type (fields Hp, Old and a reference to s_other) at the given version.
    static Document Versioned(uint version)
    {
        var document = new Document();
        ref var other = ref document.UpdateOrCreateTypeDefinition(s_other);
        other.Kind = TypeDefinitionKind.Reference;
        other.Name = "Other";
        ref var type = ref document.UpdateOrCreateTypeDefinition(s_type);
        type.Kind = TypeDefinitionKind.Value;
        // The version the journal starts from when it migrates this document.
        type.LocalVersion = version;
        foreach (var (name, raw) in new[] { ("Hp", WellKnownType.Int32.ToRef(document).ToRaw()), ("Old", WellKnownType.Int32.ToRef(document).ToRaw()),
                     ("Other", new TypeReference.Raw { DefinitionRef = document.GetOrAddTypeDefinitionReference(s_other) }) })
            type.Fields.AddLast(ref document.AddField(name, raw));
        document.AllocateNode().TypeReference = new TypeReference.Raw { DefinitionRef = document.GetOrAddTypeDefinitionReference(s_type) };
        return document;
    }

    // The instances follow their type's fields: an appended field gives each a child (blank, or the default value of its
    // type), a removed one takes its child away.
    [Fact]
    public void FieldChangesReachInstances()
    {
        // The type is a serializable value, so a composite node can be built on it and the field
        // changes reach its children.
        var document = new Document();
        ref var type = ref document.UpdateOrCreateTypeDefinition(s_type);
        (type.Kind, type.IsSerializableObject) = (TypeDefinitionKind.Value, true);
        foreach (var name in new[] { "Hp", "Old" })
            type.Fields.AddLast(ref document.AddField(name, WellKnownType.Int32.ToRef(document).ToRaw()));
        var root = document.Nodes.Factory.Composite(TypeReference.FromRaw(document, type.GetTypeReference()));
        // Each Value() call appends a child in field order: Hp gets 1 and Old gets 2.
        root.Value().RawValue = 1;
        root.Value().RawValue = 2;

        MigrationUtils.AppendField(ref type, WellKnownType.Int64.ToRef(document), "Blank");
        MigrationUtils.AppendDefaultInitializedField(ref type, WellKnownType.Int64.ToRef(document), "Mp");
        MigrationUtils.RemoveField(ref type, "Hp");

        var children = document.Nodes.Root.Children();
        // After Hp goes, Old's 2 moves to index 0, Blank sits at 1 and Mp at 2, giving 3 children.
        Assert.Equal((3, 2uL, NodeKind.Blank), (children.Count, children[0].Value().RawValue, children[1].Kind));
        Assert.Equal((WellKnownType.Int64, 0uL), (children[2].Value().Type, children[2].Value().RawValue));
        Assert.Equal("Old:Int32 Blank:Int64 Mp:Int64 ", Fields(document));
    }

    // A record type definition after the scanner's layout, with one tuple record of a referenced type (or Int32).
    static byte[] Definition(Guid guid, Guid? referenced = null)
    {
        var stream = new MemoryStream();
        var w = new BinaryWriter(stream);
        // Placeholder for the Int32 length prefix, overwritten once the total is known.
        w.Write(0);
        w.Write(1u);
        w.Write(guid.ToByteArray());
        w.Write((byte)TypeDefinitionKind.Record);
        w.Write((byte)0);
        w.Write(1);
        w.Write(2);
        w.Write(new byte[] { 0, 0, (byte)RecordDefinitionKind.Tuple, 1, (byte)'F' });
        if (referenced is { } reference)
        {
            w.Write((byte)2); w.Write(reference.ToByteArray()); w.Write((byte)0);
        }
        else
            w.Write(new byte[] { 0, (byte)WellKnownType.Int32 });
        var bytes = stream.ToArray();
        // The prefix counts the whole buffer, its own four bytes included; BitConverter writes in
        // the machine's byte order.
        BitConverter.TryWriteBytes(bytes, bytes.Length);
        return bytes;
    }

    // A definition read after big-endian is set takes its length prefix in that order, from a span or a pointer.
    [Fact]
    public void TypeDefinitionReadsItsLengthInTheEndiannessSet()
    {
        var bytes = Definition(s_type);
        // Rewritten big-endian, so the length only comes out right if the reader follows the
        // endianness that was set.
        BinaryPrimitives.WriteInt32BigEndian(bytes, bytes.Length);
        // Static, process-wide setting; the finally block puts Little back so that later reads are
        // not affected.
        STypeDefinition.SetEndianness(MemoryEndianness.Big);
        try
        {
            var definition = new STypeDefinition(bytes);
            // GetSize gives the full prefixed length, while m_data holds only what follows the
            // four prefix bytes.
            Assert.Equal((bytes.Length, bytes.Length - 4, MemoryEndianness.Big), (STypeDefinition.GetSize(bytes), definition.m_data.Length, definition.Endianness));
            fixed (byte* ptr = bytes)
                Assert.Equal(bytes.Length - 4, new STypeDefinition(ptr).m_data.Length);
        }
        finally
        {
            STypeDefinition.SetEndianness(MemoryEndianness.Little);
        }
    }

    // M5: the journal walks a document through the registered global versions, in their order, each step by the graph's edge.
    [Fact]
    public void JournalMigratesDocumentToLatestVersion()
    {
        // s_calls is static and kept across tests.
        s_calls.Clear();
        var journal = new MigrationJournal();
        // Registered out of order on purpose; Migrate still runs version 2 before 3.
        journal.Register(3, b => b.UpgradeType(new Revision(s_type, 2), Fn(&Upgrade2)), d => s_calls.Add("v3"));
        journal.Register(2, b =>
        {
            // O refers to s_type, which T adds in the same step.
            b.AddTypes().AddType("T", Definition(s_type)).AddType("O", Definition(s_other, s_type));
            b.UpgradeType(new Revision(s_type, 1), Fn(&Upgrade1));
        }, d => s_calls.Add("v2"));

        var document = Versioned(1);
        journal.Migrate(document);
        // For each version the type upgrade runs before that version's callback.
        Assert.Equal(new[] { "1->2", "v2", "2->3", "v3" }, s_calls);
        Assert.Equal("New:Int64 Mp:Int64 ", Fields(document));
        Assert.Equal(new Revision(s_type, 3), document.GetRevision(3));

        // A document already at the latest version gets no further calls, so the count stays 4.
        journal.Migrate(document); // already current
        Assert.Equal(4, s_calls.Count);
    }

    [Fact]
    public void GraphRefusesCyclesMissingStepsAndUnknownTypes()
    {
        var cyclic = new MigrationGraph.Builder();
        // Each upgrade depends on the other one, which forms the cycle.
        cyclic.UpgradeType(new Revision(s_type, 1), 0).WithDependency(new Revision(s_other, 1));
        cyclic.UpgradeType(new Revision(s_other, 1), 0).WithDependency(new Revision(s_type, 1));
        Assert.Contains("cycle", Assert.Throws<InvalidOperationException>(() => cyclic.Build()).Message);
        // Once Build has thrown, the builder refuses AddTypes as well.
        Assert.Throws<InvalidOperationException>(() => cyclic.AddTypes());

        var dangling = new MigrationGraph.Builder();
        // No step provides s_other at revision 4.
        dangling.AddTypes().WithDependency(new Revision(s_other, 4));
        Assert.Contains("non-existent dependency", Assert.Throws<InvalidOperationException>(() => dangling.Build()).Message);

        var twice = new MigrationGraph.Builder();
        twice.RemoveType(new Revision(s_type, 1));
        // A revision already removed cannot also be upgraded.
        Assert.Throws<InvalidOperationException>(() => twice.UpgradeType(new Revision(s_type, 1), 0));

        var unknown = new MigrationGraph.Builder();
        unknown.AddTypes().AddType("O", Definition(s_other, s_type));
        // O refers to s_type, which no step adds; the message names that GUID.
        Assert.Contains(s_type.ToString(), Assert.Throws<InvalidOperationException>(() => unknown.Build()).Message);

        // A document at version 0 where the graph's first step starts at 1: the step to version 1 is missing.
        var journal = new MigrationJournal();
        journal.Register(2, b => b.UpgradeType(new Revision(s_type, 1), 0), d => { });
        var error = Assert.Throws<MigrationException>(() => journal.Migrate(Versioned(0)));
        Assert.Equal(MigrationErrorKind.DocumentVersionTooLow, error.Kind);
        // An empty journal has no version to build a latest document from.
        Assert.Throws<InvalidOperationException>(() => new MigrationJournal().CreateLatestDocument());
    }

    // A record document whose root node holds one value per record, in the given order.
    static Document Records(params string[] names)
    {
        var document = new Document();
        ref var type = ref document.UpdateOrCreateTypeDefinition(s_type);
        type.Kind = TypeDefinitionKind.Record;
        ref var root = ref document.AllocateNode();
        root.TypeReference = new TypeReference.Raw { DefinitionRef = document.GetOrAddTypeDefinitionReference(s_type) };
        root.ChildCount = (uint)names.Length;
        // All children are allocated in one block, so NextItem can step to the idx-th one.
        root.Child = document.AllocateChildren(names.Length, WellKnownType.Int32.ToRef(document).ToRaw());
        for (var idx = 0; idx < names.Length; idx++)
        {
            type.Records.AddLast(ref document.AddRecord(RecordDefinitionKind.Field, WellKnownType.Int32.ToRef(document).ToRaw(), default, names[idx]));
            // Each value is the first character of its record's name, so the test can read the
            // order back as a string.
            document.NextItem(document[root.Child], idx).RawValue = names[idx][0];
        }
        return document;
    }

    // The source document's values are put in the order of the target type's records, also where some already stand
    // in place; a document without content is refused.
    [Theory]
    [InlineData("CAB")]
    [InlineData("ACB")]
    [InlineData("DBCA")]
    public void AutomaticMigrationsReorderRecordValues(string order)
    {
        var source = Records(Array.ConvertAll(order.ToCharArray(), c => c.ToString()));
        // The target holds the same names sorted, e.g. "DBCA" becomes "ABCD", where B and C
        // already stand in place.
        var target = new string(order.ToCharArray().OrderBy(c => c).ToArray());
        AutomaticMigrations.Apply(source, Records(Array.ConvertAll(target.ToCharArray(), c => c.ToString())), strictTypeMatching: false);
        var values = NodeExtensions.Children(ref source.Nodes.Root);
        Assert.Equal(target, string.Concat(Enumerable.Range(0, order.Length).Select(idx => (char)values[idx].RawValue)));

        // The empty document is the source here; it has no root node whose type could be found.
        var error = Assert.Throws<MigrationException>(() => AutomaticMigrations.Apply(new Document(), source, false));
        Assert.Equal(MigrationErrorKind.CanNotFindRootType, error.Kind);
    }

    // A source record whose name the target type does not hold (renamed or removed) is a migration error.
    [Fact]
    public void AutomaticMigrationsRefuseMemberMissingInTarget()
    {
        // Source record B has no match among the target's A and C.
        var error = Assert.Throws<MigrationException>(() => AutomaticMigrations.Apply(Records("A", "B"), Records("A", "C"), false));
        Assert.Equal(MigrationErrorKind.IncompatibleMembers, error.Kind);
    }
}
