/*
 * Tests for the Mellaren binary layer: writing blocks, back references and nullable or enum
 * values, scanning a whole document built byte by byte, refusing broken documents, and growing
 * arenas and scope stacks. The scanning tests share one builder chain. Name and Ref write the
 * small pieces, TypeDefinition wraps a definition with its size prefix, and Document puts three
 * definitions, their names and the content type into metadata and then wraps that in the outer
 * header. Document's optional arguments each break one header field so that every refusal path can
 * be reached from the same layout.
 */
using System;
using System.IO;
using System.Text;
using Moon.Mellaren;
using Moon.Mellaren.DocModel;
using Moon.Mellaren.Scanning;
using Moon.Mellaren.Util;
using Xunit;
using Assert = Xunit.Assert;

namespace Program.Tests.Mellaren;

public class MellarenBinaryTests
{
    // M1: blocks written with BlockWriter read back with HeaderEncoding; a back reference resolves to its object.
    [Fact]
    public void WritesBlocksAndResolvesBackReference()
    {
        // The varint run written below comes to 282 bytes (1 for zero, 2 each for 1000 to 16000, 3
        // each for 17000 to 99000), and the whole block passes 780 bytes, so the writer must grow
        // past the 384 passed here.
        var content = new BlockWriter(384);
        var tracker = new BackRefTracker();
        for (uint i = 0; i < 100; ++i)
        {
            var target = content.Get(HeaderEncoding.Get7BitIntegerByteCount(i * 1000));
            HeaderEncoding.Write7BitInteger(ref target, i * 1000);
        }
        // Taken before the object is allocated, so it is the varint run's length, which
        // GetTargetOffset must report back for the referenced object.
        var offset = content.Length;
        var referenced = tracker.AllocateReferencableObjectIndex(content);
        content.SerializeLittleEndian(42);
        // This second object is never serialized as a back reference, so the unique count asserted
        // below stays at 1.
        tracker.AllocateReferencableObjectIndex(content); // never referenced
        content.WriteBytes(new byte[500]);
        // Both writes refer to the same object, so both decode to the same index.
        tracker.SerializeBackRef(referenced, ref content);
        tracker.SerializeBackRef(referenced, ref content);

        ReadOnlySpan<byte> bytes = content.ToArray();
        Assert.Equal(content.Length, (uint)bytes.Length);
        for (uint i = 0; i < 100; ++i)
            Assert.Equal(i * 1000, HeaderEncoding.Read7BitInteger(ref bytes));
        // BitConverter does not advance the span, so the slice below skips both the 4 bytes of
        // this int and the 500 zero bytes: 4 + 500 = 504.
        Assert.Equal(42, BitConverter.ToInt32(bytes));
        bytes = bytes[504..];
        Assert.Equal(1u, HeaderEncoding.Read7BitInteger(ref bytes)); // first back-referenced object, both times
        Assert.Equal(1u, HeaderEncoding.Read7BitInteger(ref bytes));
        Assert.True(bytes.IsEmpty);
        Assert.Equal(offset, tracker.GetTargetOffset(referenced));
        Assert.Equal(1u, tracker.UniqueBackReferenceObjectCount);

        var table = new byte[tracker.PrepareWritingMappingTable()];
        tracker.WriteMappingTable(table);
        // Read as ulongs, entry 0 is all zero and entry 1 carries the referenced object's offset
        // in its upper 32 bits, that is 282 << 32.
        Assert.Equal(new ulong[] { 0, (ulong)offset << 32 }, System.Runtime.InteropServices.MemoryMarshal.Cast<byte, ulong>(table).ToArray());
        tracker.Dispose();
        content.Dispose();
    }

    // M1: a nullable value takes the size of its type, whether it holds a value or not.
    [Fact]
    public void WritesNullableValuesInTheirSize()
    {
        var writer = new BlockWriter();
        writer.WriteUnmanaged((long?)null);
        writer.WriteUnmanaged((short?)7);
        writer.WriteUnmanaged((short?)null);
        // An empty long? gives 8 zero bytes, 7 as a short? gives 7, 0 in little-endian order, and
        // an empty short? gives 0, 0, for 12 bytes in all.
        Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 7, 0, 0, 0 }, writer.ToArray());
        writer.Dispose();
    }

    /// <summary>
    /// New GUIDs on each run, so the assertions depend only on the GUIDs matching one another,
    /// never on their values.
    /// </summary>
    static readonly Guid s_record = Guid.NewGuid(), s_base = Guid.NewGuid(), s_interface = Guid.NewGuid(), s_enum = Guid.NewGuid();

    static void Name(BinaryWriter w, string name)
    {
        // The prefix counts chars, which equals the UTF-8 byte count only for the ASCII names used
        // in these tests.
        w.Write7BitEncodedInt(name.Length);
        w.Write(Encoding.UTF8.GetBytes(name));
    }

    static void Ref(BinaryWriter w, Guid guid, params byte[] typeArguments)
    {
        // A tag byte of 2, then the 16 GUID bytes, then the type-argument bytes copied as given.
        w.Write((byte)2);
        w.Write(guid.ToByteArray());
        w.Write(typeArguments);
    }

    static byte[] Bytes(Action<BinaryWriter> write)
    {
        var stream = new MemoryStream();
        var w = new BinaryWriter(stream);
        write(w);
        return stream.ToArray();
    }

    static byte[] TypeDefinition(Guid guid, TypeDefinitionKind kind, byte typeParameters, int members, byte[] baseList, byte[] memberList)
    {
        return Bytes(w =>
        {
            // The size prefix counts itself: 4 for the prefix plus 30 for the fixed fields (4
            // version, 16 GUID, 1 kind, 1 parameter count, 4 member count, 4 base-list length),
            // then both lists.
            w.Write(4 + 30 + baseList.Length + memberList.Length);
            w.Write(7u); // local version
            w.Write(guid.ToByteArray());
            w.Write((byte)kind);
            w.Write(typeParameters);
            w.Write(members);
            w.Write(baseList.Length);
            w.Write(baseList);
            w.Write(memberList);
        });
    }

    /// <summary>
    /// Defaults give a readable document; each argument lets a refusal test change the crypto
    /// field, the encoding byte or the structure version on its own.
    /// </summary>
    static byte[] Document(uint crypto = 0, byte encoding = 0, int version = 1)
    {
        var record = TypeDefinition(s_record, TypeDefinitionKind.Record, 1, 3,
            Bytes(w =>
            {
                // Each base-list entry is a flag byte of 1 followed by a reference; the scan
                // expects the first to become the base type and the second the only interface.
                w.Write((byte)1); Ref(w, s_base, 0);
                w.Write((byte)1); Ref(w, s_interface, 1, 3, 0); // interface<T0>
            }),
            Bytes(w =>
            {
                w.Write((byte)RecordDefinitionKind.Tuple); Name(w, "Id"); w.Write(new byte[] { 0, (byte)WellKnownType.Int32 });
                // The scan test expects rank 2 and a String element from these bytes.
                w.Write((byte)RecordDefinitionKind.List); w.Write(new byte[] { 1, 2, 0, (byte)WellKnownType.String });
                // The key is type argument 0 and the value the well-known Guid type, matching what
                // the dictionary branch of the scan asserts.
                w.Write((byte)RecordDefinitionKind.Dictionary); w.Write(new byte[] { 3, 0, 0, (byte)WellKnownType.Guid });
            }));
        // A base list of two zero bytes, which the scan reads as having no base type.
        var enumeration = TypeDefinition(s_enum, TypeDefinitionKind.EnumRecord, 0, 2, new byte[] { 0, 0 },
            Bytes(w =>
            {
                // From this byte the scan expects Int16 as the underlying type, DefinedOnly set
                // and IsFlags clear.
                w.Write((byte)((byte)EnumUnderlyingType.Int16 | 0x80));
                // Values are written as 8-byte longs even though the type is Int16; the scan reads
                // them back through AsInt16 as -2 and 7.
                w.Write((byte)1); w.Write((byte)'A'); w.Write(-2L);
                w.Write((byte)1); w.Write((byte)'B'); w.Write(7L);
            }));
        // The variant's GUID is never checked, so a throwaway one suffices; the scan only asserts
        // its kind and fields.
        var variant = TypeDefinition(Guid.NewGuid(), TypeDefinitionKind.Variant, 0, 2, [],
            Bytes(w =>
            {
                Name(w, "Some"); Ref(w, s_record, 1, 0, (byte)WellKnownType.Int64);
                Name(w, "None"); w.Write(new byte[] { 0, (byte)WellKnownType.Boolean });
            }));
        var metadata = Bytes(w =>
        {
            w.Write7BitEncodedInt(version);
            w.Write7BitEncodedInt(3);
            w.Write7BitEncodedInt(record.Length + enumeration.Length + variant.Length);
            w.Write7BitEncodedInt(3 * 2);
            w.Write(record); w.Write(enumeration); w.Write(variant);
            // Debug names follow the definitions' order, which is why the scan collects "REV".
            Name(w, "R"); Name(w, "E"); Name(w, "V");
            // The content type refers to the record with type arguments, not to an array, which
            // the refusal test relies on when it reads Rank.
            Ref(w, s_record, 1, 0, (byte)WellKnownType.Int32);
        });
        return Bytes(w =>
        {
            w.Write(crypto);
            w.Write(0x1234UL);
            w.Write(metadata.Length);
            w.Write(metadata);
            w.Write(encoding);
            // These three bytes follow the encoding byte, and the scan must return them as Content
            // with nothing left over.
            w.Write(new byte[] { 9, 8, 7 }); // content
        });
    }

    // M2: a document built byte by byte scans into its metadata, type definitions, records, enum variants and variant fields.
    [Fact]
    public void ScansDocument()
    {
        // The remainder is everything after the three content bytes, so an empty span shows the
        // scan consumed exactly the document's length.
        var document = new SDocument(Document(), out var remainder);
        Assert.True(remainder.IsEmpty);
        Assert.Equal(new byte[] { 9, 8, 7 }, document.Content.ToArray());
        Assert.Equal(1u, document.Metadata.StructureVersion);
        Assert.Equal(s_record, document.Metadata.ContentType.TypeGuid);
        Assert.Equal(3, document.Metadata.Types.Count);

        var names = "";
        foreach (var type in document.Metadata.Types)
        {
            names += Encoding.UTF8.GetString(type.DebugName);
            Assert.Equal(7u, type.LocalVersion);
            if (type.Kind == TypeDefinitionKind.Record)
            {
                Assert.Equal(s_record, type.Guid);
                var bases = type.BaseAndInterfaces;
                Assert.True(bases.HasBaseType);
                Assert.Equal(s_base, bases.BaseTypeMaybeUninitialized.TypeGuid);
                Assert.Equal(1, bases.Interfaces.Count);
                foreach (var item in bases.Interfaces)
                {
                    Assert.Equal(s_interface, item.TypeGuid);
                    foreach (var argument in item.TypeArguments)
                        Assert.Equal(0, argument.TypeArgumentIndex);
                }
                var kinds = "";
                foreach (var record in type.Records)
                {
                    kinds += (int)record.Kind;
                    if (record.Kind == RecordDefinitionKind.Tuple)
                    {
                        Assert.Equal("Id", Encoding.UTF8.GetString(record.Field.Name));
                        Assert.Equal(WellKnownType.Int32, record.Field.Type.WellKnownType);
                    }
                    else if (record.Kind == RecordDefinitionKind.List)
                    {
                        Assert.Equal(2, record.ElementType.Rank);
                        Assert.Equal(WellKnownType.String, record.ElementType.ElementType.WellKnownType);
                    }
                    else
                    {
                        Assert.Equal(0, record.KeyType.TypeArgumentIndex);
                        Assert.Equal(WellKnownType.Guid, record.ValueType.WellKnownType);
                    }
                }
                Assert.Equal("312", kinds); // tuple, list, dictionary
            }
            else if (type.Kind == TypeDefinitionKind.EnumRecord)
            {
                Assert.False(type.BaseAndInterfaces.HasBaseType);
                Assert.Equal(EnumUnderlyingType.Int16, type.Enum.UnderlyingType);
                Assert.True(type.Enum.DefinedOnly);
                Assert.False(type.Enum.IsFlags);
                var variants = "";
                foreach (var item in type.Enum.Variants)
                    variants += Encoding.UTF8.GetString(item.Name) + "=" + item.AsInt16 + " ";
                Assert.Equal("A=-2 B=7 ", variants);
            }
            else
            {
                Assert.Equal(TypeDefinitionKind.Variant, type.Kind);
                var fields = "";
                foreach (var field in type.Fields)
                    fields += Encoding.UTF8.GetString(field.Name) + ":" + (int)field.Type.Kind + " ";
                Assert.Equal("Some:3 None:0 ", fields); // reference, well-known type
            }
        }
        Assert.Equal("REV", names);
    }

    [Fact]
    public void RefusesDocumentsItCannotRead()
    {
        var good = Document();
        // Twenty bytes cover the crypto field, the 8-byte value and the metadata length (16
        // bytes), leaving only 4 bytes of metadata, so nested reading runs out.
        Assert.Equal(MellarenErrorType.NestedDataEndsUnexpectedly, Assert.Throws<MellarenError>(() => { _ = new SDocument(good.AsSpan(0, 20), out _); }).Type);
        Assert.Equal(MellarenErrorType.UnsupportedAlgorithm, Assert.Throws<MellarenError>(() => { _ = new SDocument(Document(crypto: 1), out _); }).Type);
        Assert.Equal(MellarenErrorType.UnsupportedEncoding, Assert.Throws<MellarenError>(() => { _ = new SDocument(Document(encoding: 1), out _); }).Type);
        Assert.Equal(MellarenErrorType.UnsupportedVersion, Assert.Throws<MellarenError>(() => { _ = new SDocument(Document(version: 2), out _); }).Type);
        // The content type is a type reference, so asking it for Rank, which belongs to another
        // case of its union, throws.
        Assert.Equal(MellarenErrorType.WronglyInteractedWithUnion, Assert.Throws<MellarenError>(() => { _ = new SDocument(good, out _).Metadata.ContentType.Rank; }).Type);
        // a type argument at the top level has no type parameter list to index into
        Assert.Throws<InvalidDataException>(() => { ReadOnlySpan<byte> data = [3, 0]; STypeReference.InternalFromPolymorphicRef(ref data); });
    }

    // M6: every enum underlying type writes and reads back its value in its own size.
    [Fact]
    public void EncodesAndDecodesEachEnumUnderlyingType()
    {
        var writer = new BlockWriter();
        // Each value fits only its intended type and is picked by (int)type, so this pairing holds
        // only if the enum members run from 0 to 7 as SByte, Byte, Int16, UInt16, Int32, UInt32,
        // Int64, UInt64.
        var values = new ulong[] { unchecked((ulong)-100L), 200, unchecked((ulong)-30000L), 60000, unchecked((ulong)-2000000000L), 4000000000, unchecked((ulong)long.MinValue), ulong.MaxValue };
        var size = 0;
        foreach (var type in Enum.GetValues<EnumUnderlyingType>())
        {
            Assert.True(type.DoesValueFit(values[(int)type]));
            type.WriteTo(ref writer, values[(int)type]);
            size += type.GetSize();
        }
        // Eight types in sizes 1, 1, 2, 2, 4, 4, 8, 8 total 30 bytes, and the array read back must
        // have exactly that length.
        Assert.Equal(1 + 1 + 2 + 2 + 4 + 4 + 8 + 8, size);
        ReadOnlySpan<byte> bytes = writer.ToArray();
        Assert.Equal(size, bytes.Length);
        foreach (var type in Enum.GetValues<EnumUnderlyingType>())
            Assert.Equal(values[(int)type], type.ReadFrom(ref bytes));

        Assert.False(EnumUnderlyingType.Byte.DoesValueFit(256));
        Assert.False(EnumUnderlyingType.SByte.DoesValueFit(128));
        Assert.False(EnumUnderlyingType.UInt32.DoesValueFit(unchecked((ulong)-1L)));
        Assert.True(EnumUnderlyingType.Int32.DoesValueFit(unchecked((ulong)int.MinValue)));
        // 9 is not a defined underlying type, so GetSize has no size to return and throws.
        Assert.Throws<InvalidOperationException>(() => ((EnumUnderlyingType)9).GetSize());

        var metadata = new EnumMetadata { IsFlags = true, UnderlyingType = EnumUnderlyingType.UInt64, DefinedOnly = true };
        // Set after the initializer, so ToString must show the later value.
        metadata.DefinedOnly = false;
        Assert.Equal("(UnderlyingType = UInt64, DefinedOnly = false, IsFlags = true)", metadata.ToString());
        var report = new MetadataCompatibilityReport();
        report.ReportNotFound(s_enum);
        // Reporting the same GUID twice still lists it once.
        report.ReportNotFound(s_enum);
        Assert.Equal((false, 1), (report.IsCompatible, report.MissingTypes.Length));
    }

    [Fact]
    public void ArenaAndScopesGrowPastTheirFirstChunk()
    {
        var arena = new Arena<int>();
        var first = arena.AllocateMany(200, out var firstStart);
        first.Fill(1);
        // The asserted start of 256 shows the first chunk held 256 items; 56 remain after the
        // first 200, too few for 100, so a new chunk begins.
        var second = arena.AllocateMany(100, out var secondStart); // doesn't fit the first chunk's rest
        second.Fill(2);
        Assert.Equal((0, 100, 256), (firstStart, second.Length, secondStart));
        Assert.Equal(-1, first.IndexOfAnyExcept(1));
        // 300 is more than one chunk holds, yet indices 256 and 299 past its start must still read
        // back 3.
        arena.AllocateMany(300, out var bigStart).Fill(3); // more than a chunk: its items stay reachable by index
        arena.AllocateMany(1, out var afterStart)[0] = 4;
        Assert.Equal((3, 3, 4, 2), (arena[bigStart + 299], arena[bigStart + 256], arena[afterStart], arena[secondStart]));

        var scopes = new Scopes();
        // 3000 levels, far more than any small initial buffer, must all appear in the resolved
        // snapshot.
        for (var depth = 0; depth < 3000; ++depth)
            scopes.MoveUp();
        Assert.Equal(3000, scopes.ResolveSnapshotWithoutContext(scopes.MakeSnapshotWithoutContext()).Length);
    }
}
