/*
 * Builds a MigrationGraph from registered addition groups of type definition bytes, upgrade
 * functions keyed by revision, and type removals, each of which may depend on revisions. The
 * registration structs append to lists shared by the whole builder and extend contiguous ranges
 * into them, so a group's additions and dependencies each form one run of indices. Build checks
 * that every dependency names a revision with a registered upgrade or removal, that added
 * definitions are little-endian, and that they reference only added types. It then links each
 * upgraded revision to its dependents, copies all definition bytes into one buffer, and orders
 * groups and upgrades by depth-first traversal so that dependents come before the upgrade or
 * removal of the revision they need. After Build has run, the builder rejects further calls.
 */
namespace Moon.Mellaren.Migrations;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Moon.Mellaren.DocModel;
using Moon.Mellaren.Scanning;
using Moon.Collections;
using Moon.Diagnostics;

/// <summary>
/// Represents a migration graph used in Mellaren migrations. The documents are invariant
/// in that they do not inherently contain any information about the exact classes they
/// use; this object instructs how to move them between a revision.
/// </summary>
/// <remarks>
/// The version of a file revision does <i>not</i> have to match the version(s) of the migration
/// graph when loading it.
/// </remarks>
public sealed partial class MigrationGraph
{
    /// <summary>
    /// Concatenation of every added type definition's bytes; each entry of m_typeDefinitions
    /// locates its own definition in this buffer through its Bytes range.
    /// </summary>
    private readonly byte[] m_typeDefinitionBytes = null!;
    private readonly TypeDefinitionInfo[] m_typeDefinitions = null!;
    /// <summary>
    /// Addition groups in the order the builder's traversal emitted them; their TypeDefinitions
    /// ranges index m_typeDefinitions, which keeps the order in which types were added.
    /// </summary>
    private readonly AdditionGroupInfo[] m_additionGroups = null!;
    /// <summary>
    /// Upgrades and removals in emitted order, so the position of an entry is its place in the
    /// application sequence.
    /// </summary>
    private readonly UpgradeInfo[] m_upgrades = null!;
    private readonly Guid[] m_typesToRemove = null!;
    /// <summary>
    /// Every dependency revision of every group and upgrade, in registration order; the
    /// Dependencies ranges of groups and upgrades index this array.
    /// </summary>
    private readonly Revision[] m_dependencies = null!;

    #region -- Auxiliary declarations --
    /// <summary>
    /// Represents a substitution from a revision type to the local type in the document.
    /// For example, suppose a revison has type R:13aa, and locally references type X:4f,
    /// then the associated type substitution is { Index = 4f, Version = 13aa }.
    /// <para/>
    /// In any given document, each revision type can be substituted with at most one local
    /// type.
    /// </summary>
    struct TypeSubstitution(TypeDefinitionIndex type, uint localVersion)
    {
        public readonly TypeDefinitionIndex Type = type;
        public readonly uint LocalVersion = localVersion;
    }

    /// <summary>
    /// Tracks the migration state for a single object, mainly which automatic migration have
    /// been performed and what substitutions have been done.
    /// </summary>
    ref struct MigrationContext(Document document, Dictionary<Guid, TypeSubstitution> typeSubstitutions)
    {
        public readonly Document Document = document;
        public readonly Dictionary<Guid, TypeSubstitution> TypeSubstitutions = typeSubstitutions;
        public AutomaticMigrations.Context AutomaticMigrationContext;
        public int NextAdditionGroupIndex;
        public int NextUpgradeIndex;
    }

    /// <summary>
    /// A type behaving like a half-open range <c>[Start, Start + Count)</c>.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    struct Range(int start, int count)
    {
        public int Start = start;
        public int Count = count;

        /// <summary>
        /// End is exclusive: a Range(4, 3) covers indices 4, 5 and 6 and has End 7.
        /// </summary>
        public readonly int End => Start + Count;
    }

    /// <summary>
    /// Emitted form of an addition group: RequiredAppliedUpgradeIndex is the number of upgrades
    /// already emitted when the group was emitted, and both ranges are carried over unchanged from
    /// the builder.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    readonly struct AdditionGroupInfo(int requiredAppliedUpgradeIndex, Range typeDefinitions, Range dependencies)
    {
        public readonly int RequiredAppliedUpgradeIndex = requiredAppliedUpgradeIndex;
        public readonly Range TypeDefinitions = typeDefinitions;
        public readonly Range Dependencies = dependencies;
    }

    /// <summary>
    /// Name is the debug name given at registration, Guid is read from byte offset 8 of the
    /// definition, and Bytes locates the definition in the shared byte buffer.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    readonly struct TypeDefinitionInfo(string name, Guid guid, Range bytes)
    {
        public readonly string Name = name;
        public readonly Guid Guid = guid;
        public readonly Range Bytes = bytes;
    }

    [StructLayout(LayoutKind.Auto)]
    readonly struct UpgradeInfo
    {
        public readonly Revision Revision;
        public readonly Range Dependencies;
        /// <summary>
        /// Upgrade function value as registered; RemoveType registers 0 here.
        /// </summary>
        readonly nint m_upgradeFn;

        public nint UpgradeFn => m_upgradeFn;

        public UpgradeInfo(Revision revision, Range dependencies, nint upgradeFn)
        {
            Revision = revision;
            Dependencies = dependencies;
            m_upgradeFn = upgradeFn;
        }
    }
    #endregion

    public sealed partial class Builder
    {
        #region -- Auxiliary declarations --
        /// <summary>
        /// Used in the builder to register addition groups.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        public readonly partial struct AdditionGroupRegistration
        {
            readonly Builder m_builder;
            readonly int m_additionGroupIndex;

            public AdditionGroupRegistration(Builder builder)
            {
                m_builder = builder;
                // The slot is reserved and overwritten at once; both ranges start at the current
                // ends of the shared lists with zero length and grow by one per AddType or
                // WithDependency, so they only stay correct while this group's entries are
                // appended back to back.
                m_additionGroupIndex = builder.m_additionGroups.AddUninitialized();
                builder.m_additionGroups[m_additionGroupIndex] = new AdditionGroup
                {
                    Additions = new Range(builder.m_additions.Count, 0),
                    Dependencies = new Range(builder.m_dependencies.Count, 0),
                };
            }

            public AdditionGroupRegistration AddType(string debugName, ArraySegment<byte> data)
            {
                // The array is kept by reference, not copied, and is read again during Build, so
                // its contents must not change before then.
                return AddType(debugName, new ByteRef(data));
            }

            public unsafe AdditionGroupRegistration AddType(string debugName, byte* ptr, int count)
            {
                // The pointer is stored as is and read again during Build, so the memory must stay
                // valid and unchanged until then.
                return AddType(debugName, new ByteRef(ptr, count));
            }

            /// <summary>
            /// Adds a type by SDAT data to the addition group.
            /// </summary>
            private AdditionGroupRegistration AddType(string debugName, ByteRef byteRef)
            {
                // Check that we can extract the local version from the SDAT data.
                ExtractLocalVersionUnsafe(byteRef.Get());

                // The position in the builder-wide list is also the index the definition gets in
                // the built type definition array.
                var additionIndex = m_builder.m_additions.Count;
                m_builder.m_additions.Add(new Addition(debugName, byteRef, m_additionGroupIndex));
                // Growing the count is enough because the new addition was appended directly after
                // the group's earlier ones.
                m_builder.m_additionGroups[m_additionGroupIndex].Additions.Count++;
                return new AdditionGroupRegistration(m_builder, m_additionGroupIndex, additionIndex);
            }

            /// <summary>
            /// Registers a dependency for each type to the set of revisions. This revision does
            /// not have to match the version of the documents.
            /// </summary>
            public AdditionGroupRegistration WithDependency(Revision revision)
            {
                // As with additions, the revision is appended to the shared list and the group's
                // dependency range grows by one to cover it.
                m_builder.m_dependencies.Add(revision);
                m_builder.m_additionGroups[m_additionGroupIndex].Dependencies.Count++;
                return new AdditionGroupRegistration(m_builder, m_additionGroupIndex, additionIndex: -1);
            }
        }

        /// <summary>
        /// Used in the builder to register upgrades.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        public readonly struct UpgradeRegistration
        {
            readonly Builder m_builder;
            readonly int m_upgradeIndex;

            public UpgradeRegistration(Builder builder, Revision revision, nint upgradeFn)
            {
                m_builder = builder;
                // The upgrade gets a reserved slot whose dependency range starts empty at the end
                // of the shared dependency list.
                m_upgradeIndex = builder.m_upgrades.AddUninitialized();
                builder.m_upgrades[m_upgradeIndex] = new Upgrade(revision, upgradeFn)
                {
                    Dependencies = new Range(builder.m_dependencies.Count, 0),
                };

                // Throws if the revision already has an upgrade or removal, so each revision has
                // at most one.
                builder.RegisterUpgradeOrRemoval(revision, m_upgradeIndex);
            }

            /// <summary>
            /// Registers a dependency of the upgrade to the set of revision. This revision does
            /// not have to match the version of the document.
            /// </summary>
            public UpgradeRegistration WithDependency(Revision revision)
            {
                m_builder.m_dependencies.Add(revision);
                m_builder.m_upgrades[m_upgradeIndex].Dependencies.Count++;
                // Returns a copy that refers to the same builder and slot, so chained calls keep
                // extending the same upgrade.
                return this;
            }
        }

        [StructLayout(LayoutKind.Auto)]
        private readonly unsafe struct ByteRef
        {
            readonly byte[] m_arrayRef;
            readonly byte* m_bytePtr;
            readonly int m_start;
            public readonly int Count;

            public ByteRef(ArraySegment<byte> arraySegment)
            {
                // A segment without an array becomes an empty array, so Get can still tell the two
                // forms apart by a non-null array.
                m_arrayRef = arraySegment.Array ?? [];
                m_bytePtr = null;
                m_start = arraySegment.Offset;
                Count = arraySegment.Count;
            }

            public ByteRef(byte* ptr, int count)
            {
                // A null array makes Get take the pointer branch.
                m_arrayRef = null!;
                m_bytePtr = ptr;
                m_start = 0;
                Count = count;
            }

            public ReadOnlySpan<byte> Get()
            {
                if (m_arrayRef != null)
                    return new ReadOnlySpan<byte>(m_arrayRef, m_start, Count);

                return new ReadOnlySpan<byte>(m_bytePtr, Count);
            }
        }

        [StructLayout(LayoutKind.Auto)]
        struct AdditionGroup
        {
            public Range Additions;
            public Range Dependencies;
            /// <summary>
            /// Traversal mark: 0 before Build, the current cycle number while the group is being
            /// visited, and uint.MaxValue once it has been emitted.
            /// </summary>
            public uint VisitedAtCycle;

            public AdditionGroup()
            {
            }
        }

        [StructLayout(LayoutKind.Auto)]
        struct Addition(string debugName, MigrationGraph.Builder.ByteRef bytes, int additionGroupIndex)
        {
            public readonly string DebugName = debugName;
            public readonly ByteRef Bytes = bytes;
            public readonly int AdditionGroupIndex = additionGroupIndex;
        }

        [StructLayout(LayoutKind.Auto)]
        struct Upgrade(Revision revision, nint upgradeFn)
        {
            /// <summary>
            /// Head of a linked list in m_extraDependencies of the groups and upgrades that depend
            /// on this revision; -1 means the list is empty.
            /// </summary>
            public int ExtraDependencyHead = -1;
            public readonly Revision Revision = revision;
            readonly nint m_upgradeFn = upgradeFn;
            public Range Dependencies;
            /// <summary>
            /// Same marking scheme as AdditionGroup.VisitedAtCycle.
            /// </summary>
            public uint VisitedAtCycle;

            public nint UpgradeFn => m_upgradeFn;
        }

        /// <summary>
        /// Node of an upgrade's dependent list: a combined index, where values below the group
        /// count are addition groups and higher values are upgrades offset by that count, plus the
        /// index of the next node or -1.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        readonly struct ExtraDependency(int additionOrUpgradeIndex, int next)
        {
            public readonly int AdditionOrUpgradeIndex = additionOrUpgradeIndex;
            public readonly int Next = next;
        }
        #endregion

        const string c_cannotUseAfterBuilt = "The builder object becomes unusable after Build() has been called on it.";
        const string c_invalidRegistrationUsage = "Registration objects may only be used until another call to AddTypes() "
            + "or UpdateType().";

        const int c_removedIndex = -1;

        /// <summary>
        /// Set by Build; every public entry point checks it first.
        /// </summary>
        bool m_built = false;
        ValueList<Addition> m_additions = new();
        ValueList<AdditionGroup> m_additionGroups = new();
        ValueList<Upgrade> m_upgrades = new();
        ValueList<Revision> m_dependencies = new();
        /// <summary>
        /// Storage for all dependent lists; each Upgrade only holds the index of its list head.
        /// </summary>
        ValueList<ExtraDependency> m_extraDependencies = new();
        int m_removedTypeCount = 0;
        /// <summary>
        /// Maps a revision to the index in m_upgrades of its single upgrade or removal.
        /// </summary>
        readonly Dictionary<Revision, int> m_map = new();

        #region -- Auxiliary methods --
        private void AssertNotBuilt()
        {
            // Throws InvalidOperationException once Build has run.
            Ensure.That<InvalidOperationException>(!m_built, c_cannotUseAfterBuilt);
        }
        #endregion

        /// <summary>
        /// Starts a new, empty addition group; types and dependencies added through the returned
        /// registration go into it.
        /// </summary>
        public AdditionGroupRegistration AddTypes()
        {
            AssertNotBuilt();
            return new AdditionGroupRegistration(this);
        }

        /// <summary>
        /// The upgrade is recorded immediately, and the returned registration adds dependencies to
        /// it.
        /// </summary>
        public UpgradeRegistration UpgradeType(Revision revision, nint upgradeFn)
        {
            AssertNotBuilt();
            return new UpgradeRegistration(this, revision, upgradeFn);
        }

        /// <summary>
        /// Registers a removal of a particular type.
        /// </summary>
        public void RemoveType(Revision revision)
        {
            AssertNotBuilt();

            // A removal is stored like an upgrade with a function of 0, so it shares the revision
            // map, the dependency lists and the ordering with upgrades.
            var removalIndex = m_upgrades.AddUninitialized();
            m_upgrades[removalIndex] = new Upgrade(revision, 0)
            {
                Dependencies = new Range(m_dependencies.Count, 0),
            };

            RegisterUpgradeOrRemoval(revision, removalIndex);

            m_removedTypeCount++;
        }

        private void RegisterUpgradeOrRemoval(Revision revision, int upgradeIndex)
        {
            // We cannot allow registering an upgrade for the same revision. Technically speaking,
            // a function before each migration could check *some* state to determine if the
            // migration has been performed, but the logic would probably quite get quite messy.
            if (m_map.ContainsKey(revision))
            {
                throw new InvalidOperationException(
                    "Document with revision " + revision.ToString() + " already has an upgrade path."
                );
            }

            m_map[revision] = upgradeIndex;
        }

        /// <summary>
        /// Adds all type definitions from a document.
        /// </summary>
        public void AddAllTypesFromDocument(Document document)
        {
            // All definitions of the document land in one new addition group.
            var container = AddTypes();

            foreach (ref readonly var typeDefinition in document.EnumerateTypeDefinitions())
            {
                // checked makes a stream position beyond the int range throw instead of wrapping.
                int startPos = checked((int)typeDefinition.StreamPosition);
                var typeDefContext = document.RawUnsafe!.AsSpan().Slice(startPos);

                // The endianness is taken from the document header before GetSize and the reader
                // touch the definition.
                STypeDefinition.SetEndianness(document.Header.Endianness);

                int size = STypeDefinition.GetSize(typeDefContext);
                var stypeDef = new STypeDefinition(typeDefContext);

                var typeGuid = stypeDef.Guid;

                stypeDef.ReadHeader(out var _, out VersionInfo localVersionInfo);

                // Copy the SDAT to an array that will be alive for the lifetime of this builder
                var sdatData = typeDefContext.Slice(0, size).ToArray();

                // AddType then checks the copy with ExtractLocalVersionUnsafe, which requires an
                // Upgrade message type and sets the endianness to little.
                container.AddType(document.GetDebugNameForType(typeGuid), new ArraySegment<byte>(sdatData));
            }
        }

        private static unsafe uint ExtractLocalVersionUnsafe(ReadOnlySpan<byte> bytes)
        {
            // Reading as little-endian matches Build, which only accepts little-endian
            // definitions.
            STypeDefinition.SetEndianness(MemoryEndianness.Little);

            // Pinning gives the reader a stable pointer for the duration of the header read.
            fixed (byte* ptr = bytes)
            {
                var typeDef = new STypeDefinition(ptr);

                typeDef.ReadHeader(out STypeDefMsgType msgType, out VersionInfo versionInfo);
                // Only definitions whose header message type is Upgrade may be added.
                Ensure.That(msgType == STypeDefMsgType.Upgrade);

                return versionInfo.Version;
            }
        }

        private static Guid ExtractGuidUnsafe(ReadOnlySpan<byte> bytes)
        {
            // The guid follows two 32-bit values, so it is read from byte offset 8; bytes shorter
            // than offset plus Constants.GuidSize make Slice throw.
            ReadOnlySpan<byte> guidSpan = bytes.Slice(
                sizeof(uint) * 2,
                length: Constants.GuidSize
            );

            return new Guid(guidSpan);
        }

        public MigrationGraph Build()
        {
            AssertNotBuilt();
            // The flag is set before validation, so a builder whose Build throws cannot be used
            // again either.
            m_built = true;

            // The copied array is what the built graph keeps; group and upgrade Dependencies
            // ranges index it without change.
            var dependencies = m_dependencies.ToArray();

            // Guids of every added type across all groups, so a definition may reference a type
            // added in any group.
            var allowedTypes = new HashSet<Guid>();
            for (int i = 0; i < m_additions.Count; i++)
            {
                allowedTypes.Add(ExtractGuidUnsafe(m_additions[i].Bytes.Get()));
            }

            for (int i = 0; i < m_additionGroups.Count; i++)
            {
                var group = m_additionGroups[i];
                // Groups use their own index in the combined index space and upgrades are offset
                // by the group count; with three groups, upgrade 2 becomes 5.
                ValidateDependenciesAndAddExtraDependencies(
                    dependencies.AsSpan(group.Dependencies.Start, group.Dependencies.Count),
                    i
                );
                ValidateThatAdditionGroupHasCorrectReferences(i, group, allowedTypes);
            }

            for (int i = 0; i < m_upgrades.Count; i++)
            {
                var upgrade = m_upgrades[i];
                ValidateDependenciesAndAddExtraDependencies(
                    dependencies.AsSpan(upgrade.Dependencies.Start, upgrade.Dependencies.Count),
                    m_additionGroups.Count + i
                );
            }

            // Type definitions keep the order of m_additions, so the Additions ranges copied by
            // the traversal still locate them.
            var (typeDefinitionBytes, typeDefinitions) = GatherAllTypeDefinitions();
            var (additionGroups, upgrades) = LinearizeMigrationGraph();

            return new MigrationGraph(
                typeDefinitionBytes,
                typeDefinitions,
                additionGroups,
                upgrades,
                dependencies
            );
        }

        private void ValidateDependenciesAndAddExtraDependencies(
            ReadOnlySpan<Revision> dependencies,
            int additionOrUpgradeIndex)
        {
            foreach (var dependency in dependencies)
            {
                // A dependency must name a revision that has a registered upgrade or removal; a
                // revision with neither fails the check below.
                bool hasRevision = m_map.TryGetValue(dependency, out int mapIndex);

                Ensure.That(
                    hasRevision,
                    s => $"{s} has non-existent dependency {dependency}."
                );

                // A ref is needed so that the new list head is written into the stored upgrade,
                // not into a copy.
                ref var upgradeOrRemoval = ref m_upgrades[mapIndex];

                // Store the addition group/upgrade as an extra dependency of the upgrade or removal.
                int listIndex = m_extraDependencies.AddUninitialized();
                // The node is pushed at the front of the list, so the list ends up in reverse
                // registration order; -1 ends it.
                m_extraDependencies[listIndex] = new ExtraDependency(
                    additionOrUpgradeIndex,
                    next: upgradeOrRemoval.ExtraDependencyHead
                );

                // Hook up extra dependency to the linked dependency list
                upgradeOrRemoval.ExtraDependencyHead = listIndex;
            }
        }

        private void ValidateThatAdditionGroupHasCorrectReferences(
            int groupIndex,
            AdditionGroup group,
            HashSet<Guid> allowedTypes)
        {
            for (int i = group.Additions.Start; i < group.Additions.End; i++)
            {
                var addition = m_additions[i];
                var reader = new STypeDefinition(addition.Bytes.Get());

                // Every added definition must be little-endian, matching the byte order assumed
                // when versions are extracted.
                Ensure.That(
                    reader.Endianness is MemoryEndianness.Little,
                    $"{addition.DebugName} in addition group {groupIndex} is not in little-endian. "
                        + "Migration graph must only contain "
                        + "either little-endian or big-endian type definitions, but not both."
                );

                // Each definition of the group is checked in turn against the guids of all added
                // types.
                ValidateThatAllTypeReferencesAreInSet(in reader, allowedTypes);
            }
        }

        private void ValidateThatAllTypeReferencesAreInSet(
            in STypeDefinition definition,
            HashSet<Guid> allowedTypes)
        {
            foreach (var typeReference in definition.EnumerateTypeReferences())
            {
                ValidateTypeReference(in definition, typeReference);
            }

            void ValidateTypeReference(in STypeDefinition owner, STypeReference typeReference)
            {
                // The width is taken from the owning definition rather than from the reference,
                // and both 32-bit unsigned and 32-bit float widths are refused.
                var is32Bit = owner.GetFieldWidth() is FieldWidth._32BitUInt or FieldWidth._32BitFloat;
                Ensure.That(!is32Bit, s => $"Field {s} is using 32-bit widths.");

                var typeGuid = typeReference.TypeGuid;
                Ensure.That(
                    allowedTypes.Contains(typeGuid),
                    s => $"Found a reference to disallowed type {typeGuid}, in field {s}."
                );
            }
        }

        private ValueTuple<byte[], TypeDefinitionInfo[]> GatherAllTypeDefinitions()
        {
            // Gather all SDAT(s)
            int totalSize = 0;
            // First pass sums all sizes so the shared buffer can be allocated once.
            for (int i = 0; i < m_additions.Count; i++)
            {
                totalSize += m_additions[i].Bytes.Count;
            }

            byte[] typeDefinitionBytes = new byte[totalSize];

            var typeDefinitions = new TypeDefinitionInfo[m_additions.Count];

            {
                int copyDestination = 0;

                for (int i = 0; i < typeDefinitions.Length; i++)
                {
                    var addition = m_additions[i];

                    // Copy the SDAT to its destination
                    int size = addition.Bytes.Count;

                    var additionRange = new Range(copyDestination, size);
                    // Each definition is copied directly after the previous one, in the order of
                    // m_additions.
                    addition.Bytes.Get().CopyTo(typeDefinitionBytes.AsSpan().Slice(additionRange.Start));

                    copyDestination += size;

                    // The guid is read from the copied bytes; for two definitions of 40 and 24
                    // bytes the ranges are [0, 40) and [40, 64) in a 64-byte buffer.
                    var guid = ExtractGuidUnsafe(typeDefinitionBytes.AsSpan(additionRange.Start, additionRange.Count));

                    typeDefinitions[i] = new TypeDefinitionInfo(
                        name: addition.DebugName,
                        guid,
                        bytes: additionRange
                    );
                }
            }

            return (typeDefinitionBytes, typeDefinitions);
        }

        private ValueTuple<AdditionGroupInfo[], UpgradeInfo[]> LinearizeMigrationGraph()
        {
            var additionGroups = new AdditionGroupInfo[m_additionGroups.Count];
            var upgrades = new UpgradeInfo[m_upgrades.Count];

            // Raised before each root, so the first root uses 1 and the initial 0 in
            // VisitedAtCycle never matches the current traversal.
            uint cycleIndex = 0;
            int additionGroupCount = 0;
            int upgradeCount = 0;

            // Depth-first traversal from every node. A node is only emitted after every addition
            // group or upgrade that must come before it has been emitted.
            for (int i = 0; i < m_additionGroups.Count; i++)
            {
                ++cycleIndex;
                VisitAdditionGroup(i);
            }

            for (int i = 0; i < m_upgrades.Count; i++)
            {
                ++cycleIndex;
                VisitUpgrade(i);
            }

            return (additionGroups, upgrades);

            bool BeginVisit(ref uint visitedAtCycle)
            {
                // uint.MaxValue means the node was already emitted, so it is not visited again.
                if (visitedAtCycle == uint.MaxValue)
                    return false;

                // A node marked with the current cycle but not yet emitted is still on the
                // traversal path, so reaching it again means a cycle; if the upgrade of R1 depends
                // on R2 and the upgrade of R2 depends on R1, each is in the other's dependent list
                // and visiting one leads back to it.
                Ensure.That<InvalidOperationException>(
                    visitedAtCycle != cycleIndex,
                    "The migration graph contains a dependency cycle."
                );

                visitedAtCycle = cycleIndex;
                return true;
            }

            void VisitDependencies(Range dependencyRange)
            {
                for (int i = dependencyRange.Start; i < dependencyRange.End; i++)
                {
                    VisitRevision(m_dependencies[i]);
                }
            }

            void VisitExtraDependencies(int extraDependencyHead)
            {
                // Follows the singly linked list from its head until the -1 terminator.
                for (int i = extraDependencyHead; i != -1; i = m_extraDependencies[i].Next)
                {
                    int index = m_extraDependencies[i].AdditionOrUpgradeIndex;

                    // Decodes the combined index: values below the group count are groups, the
                    // rest are upgrades shifted by that count.
                    if (index < m_additionGroups.Count)
                        VisitAdditionGroup(index);
                    else
                        VisitUpgrade(index - m_additionGroups.Count);
                }
            }

            void VisitAdditionGroup(int additionGroupIndex)
            {
                ref var group = ref m_additionGroups[additionGroupIndex];
                if (!BeginVisit(ref group.VisitedAtCycle))
                    return;

                // A group's dependencies are only checked, not visited; the ordering edge lives on
                // the upgrade through its dependent list.
                VisitDependencies(group.Dependencies);

                // Marking the group emitted before storing it keeps later visits from emitting it
                // twice.
                group.VisitedAtCycle = uint.MaxValue;
                // RequiredAppliedUpgradeIndex records how many upgrades had been emitted before
                // this group.
                additionGroups[additionGroupCount++] = new AdditionGroupInfo(
                    upgradeCount,
                    group.Additions,
                    group.Dependencies
                );
            }

            void VisitUpgrade(int upgradeIndex)
            {
                ref var upgrade = ref m_upgrades[upgradeIndex];
                if (!BeginVisit(ref upgrade.VisitedAtCycle))
                    return;

                // Everything that depends on the revision must be applied before it is upgraded or removed.
                VisitExtraDependencies(upgrade.ExtraDependencyHead);
                // The upgrade's own dependencies are then checked so that none of their revisions
                // has already been upgraded or removed.
                VisitDependencies(upgrade.Dependencies);

                upgrade.VisitedAtCycle = uint.MaxValue;
                // The upgrade is emitted only after all of its dependents, so its slot follows
                // theirs.
                upgrades[upgradeCount++] = new UpgradeInfo(
                    upgrade.Revision,
                    upgrade.Dependencies,
                    upgrade.UpgradeFn
                );
            }

            void VisitRevision(Revision revision)
            {
                // The lookup finds the upgrade or removal registered for the revision; a revision
                // absent from the map is skipped.
                if (m_map.TryGetValue(revision, out int mapIndex))
                    EnsureRevisionNotYetUpgraded(revision, mapIndex);
            }

            void EnsureRevisionNotYetUpgraded(Revision revision, int mapIndex)
            {
                // Fails when the upgrade or removal of the revision was emitted earlier, which
                // would place it before a node that still needs the old revision.
                Ensure.That(
                    m_upgrades[mapIndex].VisitedAtCycle != uint.MaxValue,
                    $"Revision {revision} is upgraded or removed before all of its dependents."
                );
            }
        }
    }
}
