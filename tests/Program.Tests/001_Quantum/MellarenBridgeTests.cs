using System;
using System.Collections.Generic;
using System.IO;
using Moon;
using Moon.Mellaren;
using Moon.Mellaren.DocModel;
using Moon.Mellaren.Generated;
using Moon.Mellaren.Migrations;
using Xunit;
using Assert = Xunit.Assert;

namespace Program.Tests.Quantum
{
    public class MellarenBridgeTests
    {
        /// <summary>
        /// The fields have the shape the migration in the first test produces. Hp is removed again
        /// by that migration.
        /// </summary>
        class Hero { public int Hp; public long New; public int Mp; }
        class Villain { public int Hp; }
        enum Mood { Calm }

        // A document whose root node is of type T at the given version, with Int32 fields of the given names.
        static Document Versioned<T>(uint version, params string[] fields)
        {
            var document = new Document();
            // The ref keeps the edits on the definition stored in the document, not on a copy.
            ref var type = ref document.UpdateOrCreateTypeDefinition(typeof(T).GUID);
            type.Kind = TypeDefinitionKind.Value;
            type.LocalVersion = version;
            foreach (var name in fields)
                type.Fields.AddLast(ref document.AddField(name, WellKnownType.Int32.ToRef(document).ToRaw()));
            document.AllocateNode().TypeReference = new TypeReference.Raw { DefinitionRef = document.GetOrAddTypeDefinitionReference(typeof(T).GUID) };
            return document;
        }

        static string Fields<T>(Document document)
        {
            // Each field ends with a space, e.g. "New:Int32 Mp:Int32 ".
            var names = "";
            foreach (var field in document.UpdateOrCreateTypeDefinition(typeof(T).GUID).Fields)
                names += field.Name + ":" + field.TypeRaw.WellKnownType + " ";
            return names;
        }

        // Q8: a type's changes authored through MigrationAPI reach the game's journal and bring a document to the authored version.
        [Fact]
        public void MigrationAuthoredThroughMigrationAPI_MigratesADocument()
        {
            // Read before authoring, so the document one version below it takes the authored step.
            var version = MigrationAPI.GlobalVersion;
            MigrationAPI.UpdateType<Hero>().AddField(hero => hero.Mp).RenameField("Old", hero => hero.New).RemoveField("Hp");
            var document = Versioned<Hero>(version - 1, "Hp", "Old");
            Util.GetMigrationJournal().Migrate(document);
            // Hp is gone, Old keeps its place under the name New, and the added Mp comes last.
            Assert.Equal("New:Int32 Mp:Int32 ", Fields<Hero>(document));
            Assert.Equal(new Revision(typeof(Hero).GUID, version), document.GetRevision(version));
        }

        // A new global version takes the steps authored after it; a removal and an enum kept as it is step once;
        // a document older than the authored step is refused.
        [Fact]
        public void NewGlobalVersion_TakesLaterStepsAndRefusesOlderDocuments()
        {
            MigrationAPI.UnsafeNewGlobalVersion();
            var version = MigrationAPI.GlobalVersion;
            MigrationAPI.RemoveTypes(typeof(Villain).GUID.ToString());
            MigrationAPI.UpdateEnum<Mood>().AutoPreserveValues();
            // A journal of its own, filled only through the registration below.
            var journal = new MigrationJournal();
            GlobalVersions.Register(journal);

            var villain = Versioned<Villain>(version - 1, "Hp");
            journal.Migrate(villain);
            Assert.Equal(new Revision(typeof(Villain).GUID, version), villain.GetRevision(version));
            // An enum document has no fields, so only its revision is checked.
            var mood = Versioned<Mood>(version - 1);
            journal.Migrate(mood);
            Assert.Equal(version, mood.GetRevision(version).Version);

            // Two versions below the authored step is older than the journal accepts.
            var error = Assert.Throws<MigrationException>(() => journal.Migrate(Versioned<Villain>(version - 2, "Hp")));
            Assert.Equal(MigrationErrorKind.DocumentVersionTooLow, error.Kind);
        }

        /// <summary>
        /// Sizes of 16, 4 and 3 bytes take the three comparison paths in turn.
        /// </summary>
        struct Pair { public ulong A, B; }
        struct Halves { public ushort Low, High; }
        struct Three { public byte X, Y, Z; }

        // Comparable types compare through their interface, 16-byte values field by field, 4-byte ones as a number, other sizes byte by byte.
        [Fact]
        public void GenericComparer_OrdersBySizeAndInterface()
        {
            Assert.True(GenericComparer<string>.Default.Compare("a", "b") < 0);
            var strings = GenericComparer<string>.Default; // null first, as Comparer<T>.Default orders it
            Assert.Equal((-1, 0, 1), (strings.Compare(null, "a"), strings.Compare(null, null), strings.Compare("a", null)));
            var pairs = new[] { new Pair { A = 2 }, new Pair { A = 1, B = 9 }, new Pair { A = 1, B = 1 } };
            Array.Sort(pairs, GenericComparer<Pair>.Default);
            // The sort orders by A, then by B: (1,1), (1,9), (2,0).
            Assert.Equal(new ulong[] { 1, 9, 0 }, Array.ConvertAll(pairs, pair => pair.B));
            // Read as one little-endian number, Low = 9 gives 9 and High = 1 gives 65536, so the
            // first is smaller.
            Assert.True(GenericComparer<Halves>.Default.Compare(new Halves { Low = 9 }, new Halves { High = 1 }) < 0);
            // Byte by byte, X decides first (1 against 0), so the larger Y and Z do not count.
            Assert.True(GenericComparer<Three>.Default.Compare(new Three { X = 1 }, new Three { Y = 9, Z = 9 }) > 0);
        }

        static byte[] Document(ulong checksum)
        {
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            // This header takes 16 bytes: 4 for crypto, 8 for the checksum and 4 for the length.
            // The checksum sits at bytes 4 to 11.
            w.Write(0); w.Write(checksum); w.Write(6); // crypto, checksum, metadata length
            w.Write(new byte[] { 1, 0, 0, 0, 0, (byte)WellKnownType.Int32, 0, 42 }); // metadata (no types, Int32 content), varint, content
            return stream.ToArray();
        }

        // The scanner's checksum decides; a cut document is refused while scanning.
        [Fact]
        public void Serializer_HasValidChecksum()
        {
            // The two documents differ only in the stored checksum, so the second fails on that
            // alone.
            Assert.True(Serializer.HasValidChecksum(Document(0x1234)));
            Assert.False(Serializer.HasValidChecksum(Document(0x1235)));
            // Ten bytes end inside the checksum field at bytes 4 to 11, before any metadata.
            Assert.Throws<MellarenError>(() => Serializer.HasValidChecksum(Document(0x1234).AsSpan(0, 10)));
        }
    }
}
