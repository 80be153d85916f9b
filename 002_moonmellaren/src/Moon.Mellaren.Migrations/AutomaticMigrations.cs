/*
 * Compares a source document's root type with a target document's root type, pairs their record
 * members or variant cases by position, and moves the child bytes of the source's filter node into
 * the target's order when the pairs differ. Apply finds both root types, then runs three passes on
 * one Context. PrepareAutoMigrateType registers each pair, ApplyAutoMigrateType turns those
 * registrations into a Mapping and moves child bytes, and AutoMigrateType walks nested child
 * types. Context holds the registrations for one type, and Mapping holds a pooled index array that
 * must be disposed. Failures surface as MigrationException carrying a MigrationErrorKind.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Moon.Mellaren.DocModel;
using VariantProperty = Moon.Mellaren.DocModel.VariantDefinition;

namespace Moon.Mellaren.Migrations
{
    // OBJECT COMPATIBILITY MIGRATION
    
    public static class AutomaticMigrations
    {
        public static void Apply(Document source, Document target, bool strictTypeMatching)
        {
            // Both documents must expose a root type; otherwise a CanNotFindRootType exception
            // names the document that failed.
            if (!source.TryGetRootType(out var sourceRootType))
                throw new MigrationException(MigrationErrorKind.CanNotFindRootType,
                    $"Unable to find possible root type of the source document '{source.DocumentName}'");

            if (!target.TryGetRootType(out var targetRootType))
                throw new MigrationException(MigrationErrorKind.CanNotFindRootType,
                    $"Unable to find possible root type of the target document '{target.DocumentName}'");

            // The three passes share this context and must run in this order, because the apply
            // pass reads only the registrations that the prepare pass leaves for the root pair.
            var context = new Context();
            PrepareAutoMigrateType(ref context, ref sourceRootType, ref targetRootType);
            ApplyAutoMigrateType(ref context, ref sourceRootType, ref targetRootType);
            AutoMigrateType(ref context, ref sourceRootType, ref targetRootType);
        }
        
        /// <summary>
        /// Clears the context, then zips the two member lists by position and stops at the end of
        /// the shorter one, so surplus members on either side are never registered. Records
        /// register each member with its type reference, and variants register each case with its
        /// numeric value.
        /// </summary>
        internal static void PrepareAutoMigrateType(
            ref Context context,
            ref TypeDefinition sourceType,
            ref TypeDefinition targetType)
        {
            context.Reset();
            
            switch (sourceType.Kind)
            {
                case TypeDefinitionKind.Record when targetType.Kind is TypeDefinitionKind.Record:
                {
                    using var enum1 = sourceType.AsReadOnlyType().GetRecordMemberList().GetEnumerator();
                    using var enum2 = targetType.AsReadOnlyType().GetRecordMemberList().GetEnumerator();
                    while (true)
                    {
                        var next1 = enum1.MoveNext();
                        var next2 = enum2.MoveNext();
                        if (!next1 || !next2) break;
                        
                        var data1 = enum1.Current;
                        var data2 = enum2.Current;

                        // A true result means the names match and the members compare equal; only
                        // then is the child pair considered.
                        if (context.TryRegisterMember(
                            data1.childIndex, data1.member.Name.ToString(), new Context.Member(data1.member.Type),
                            data2.member.Name.ToString(), new Context.Member(data2.member.Type)))
                        {
                            if (!AreTypesEqual(data1.member.Type, data2.member.Type))
                            {
                                // on a context of its own: a reset would lose this type's registrations
                                var memberContext = new Context();
                                PrepareAutoMigrateType(
                                    ref memberContext,
                                    ref sourceType.Filter.Children[data1.childIndex],
                                    ref targetType.Filter.Children[data2.childIndex]);
                            }
                        }
                    }
                } break;

                case TypeDefinitionKind.Variant when targetType.Kind is TypeDefinitionKind.Variant:
                {
                    using var enum1 = sourceType.AsReadOnlyType().GetVariantTypeList().GetEnumerator();
                    using var enum2 = targetType.AsReadOnlyType().GetVariantTypeList().GetEnumerator();
                    while (true)
                    {
                        var next1 = enum1.MoveNext();
                        var next2 = enum2.MoveNext();
                        if (!next1 || !next2) break;
                        
                        var data1 = enum1.Current;
                        var data2 = enum2.Current;

                        // Variant cases are registered by value, so a case counts as matched only
                        // when both name and number agree. For example, source case 'A'=1 and
                        // target case 'A'=2 are registered but do not match.
                        if (context.TryRegisterMember(
                            data1.childIndex, data1.member.Name.ToString(), new Context.Member((ulong)data1.member.AsInt64),
                            data2.member.Name.ToString(), new Context.Member((ulong)data2.member.AsInt64)))
                        {
                            // on a context of its own: a reset would lose this type's registrations
                            var memberContext = new Context();
                            PrepareAutoMigrateType(
                                ref memberContext,
                                ref sourceType.Filter.Children[data1.childIndex],
                                ref targetType.Filter.Children[data2.childIndex]);
                        }
                    }
                } break;
            }
        }
        
        /// <summary>
        /// Does nothing unless the prepare pass left a mismatch. Otherwise the reorder steps run on
        /// the same registrations, and ApplyReordering builds the index mapping from them.
        /// </summary>
        internal static void ApplyAutoMigrateType(
            ref Context context,
            ref TypeDefinition sourceType,
            ref TypeDefinition targetType)
        {
            if (!context.RequiresReordering) return;

            ReorderRecords(ref context, ref sourceType, ref targetType);
            ReorderVariants(ref context, ref sourceType, ref targetType);

            ApplyReordering(ref context, ref sourceType, ref targetType);
        }

        /// <summary>
        /// Walks the same positional pairs as the prepare pass and descends with the shared
        /// context: for record pairs only when their member types differ, and for variant pairs on
        /// every case.
        /// </summary>
        internal static void AutoMigrateType(
            ref Context context,
            ref TypeDefinition sourceType,
            ref TypeDefinition targetType)
        {
            switch (sourceType.Kind)
            {
                case TypeDefinitionKind.Record when targetType.Kind is TypeDefinitionKind.Record:
                {
                    using var enum1 = sourceType.AsReadOnlyType().GetRecordMemberList().GetEnumerator();
                    using var enum2 = targetType.AsReadOnlyType().GetRecordMemberList().GetEnumerator();
                    while (true)
                    {
                        var next1 = enum1.MoveNext();
                        var next2 = enum2.MoveNext();
                        if (!next1 || !next2) break;
                        
                        var data1 = enum1.Current;
                        var data2 = enum2.Current;

                        if (!AreTypesEqual(data1.member.Type, data2.member.Type))
                        {
                            var childSourceType = sourceType.Filter.Children[data1.childIndex];
                            var childTargetType = targetType.Filter.Children[data2.childIndex];
                            
                            AutoMigrateType(ref context, ref childSourceType, ref childTargetType);
                        }
                    }
                } break;

                case TypeDefinitionKind.Variant when targetType.Kind is TypeDefinitionKind.Variant:
                {
                    using var enum1 = sourceType.AsReadOnlyType().GetVariantTypeList().GetEnumerator();
                    using var enum2 = targetType.AsReadOnlyType().GetVariantTypeList().GetEnumerator();
                    while (true)
                    {
                        var next1 = enum1.MoveNext();
                        var next2 = enum2.MoveNext();
                        if (!next1 || !next2) break;
                        
                        var data1 = enum1.Current;
                        var data2 = enum2.Current;

                        var childSourceType = sourceType.Filter.Children[data1.childIndex];
                        var childTargetType = targetType.Filter.Children[data2.childIndex];

                        AutoMigrateType(ref context, ref childSourceType, ref childTargetType);
                    }
                } break;
            }
        }

        /// <summary>
        /// Compares two encoded members by the low bit of Value, which Member's constructors set to
        /// 1 for type members and 0 for numeric members. Numeric members compare their shifted
        /// values. Type members need both or neither Type set and, if set, type references that are
        /// equal recursively. A type member never equals a numeric member.
        /// </summary>
        static bool AreMembersEqual(Context.Member a, Context.Member b)
        {
            // Casting to int keeps the low bit, so this test gives the same answer as it would on
            // the full ulong.
            bool aIsType = ((int)a.Value & 1) == 1, bIsType = ((int)b.Value & 1) == 1;
            bool aHasType = a.Type != null, bHasType = b.Type != null;
            bool compatibleTypes = aIsType == bIsType;
            
            if (!compatibleTypes) return false;
            if (aIsType == false) // SINCE THUS (aIsType == bIsType == false)
                return a.Value == b.Value;

            bool hasMatch = aHasType == bHasType;
            if (!hasMatch) return false;

            return !aHasType || AreTypesEqual(a.Type.Value, b.Type.Value);
        }

        /// <summary>
        /// Equality is structural: the two type reference lists are compared recursively, not by
        /// identity.
        /// </summary>
        static bool AreTypesEqual(TypeReference a, TypeReference b)
        {
            return a.GetTypeReferenceList().EqualsRecursive(b.GetTypeReferenceList());
        }
        
        static void ReorderRecords(
            ref Context context,
            ref TypeDefinition source,
            ref TypeDefinition target)
        {
            if (source.Kind is not TypeDefinitionKind.Record || target.Kind is not TypeDefinitionKind.Record) return;
        }
        
        /// <summary>
        /// Guards for array types: returns when either side has no element type, when the array
        /// data types differ, or when the array data lengths differ.
        /// </summary>
        static void ReorderFields(
            ref Context context,
            ref TypeDefinition source,
            ref TypeDefinition target)
        {
            if (source.ElementType is null || target.ElementType is null) return; // not arrays
            
            var sourceDataType = source.AsReadOnlyType().GetArrayDataType();
            var targetDataType = target.AsReadOnlyType().GetArrayDataType();
            if (!AreTypesEqual(sourceDataType, targetDataType)) return;
            
            var sourceData = source.AsReadOnlyType().GetArrayData();
            var targetData = target.AsReadOnlyType().GetArrayData();
            if (sourceData.Length != targetData.Length) return;
        }
        
        static void ReorderVariants(
            ref Context context,
            ref TypeDefinition source,
            ref TypeDefinition target)
        {
            if (source.Kind is not TypeDefinitionKind.Variant || target.Kind is not TypeDefinitionKind.Variant) return;
        }
        
        /// <summary>
        /// Builds the mapping from the context's registrations; TryGetMapping may throw on missing
        /// members or inconsistent indices.
        /// </summary>
        static void ApplyReordering(
            ref Context context,
            ref TypeDefinition source,
            ref TypeDefinition target)
        {
            var mapping = context.TryGetMapping();
            // An identity order yields the default mapping, which holds no pooled array, so
            // returning before the using block leaves nothing to give back.
            if (mapping is { IsDefault: true }) return; // if its default, nothing to change.

            using (mapping)
            {
                var sourceNode = source.Filter;
                ReorderChildren(ref sourceNode, mapping);
            }
        }
        
        /// <summary>
        /// Rewrites the node's child byte storage so that slot i holds the child at IndexMap[i],
        /// packs the children back to back from the first old offset, then calls RelocateChildren.
        /// The offset span needs one more entry than there are children, because each length is the
        /// next offset minus this one. Example: offsets [0,4,10,12] and IndexMap [2,0,1] give
        /// slices (10,2), (0,4) and (4,6), written at 0, 2 and 6.
        /// </summary>
        internal static void ReorderChildren(ref Node node, Mapping mapping)
        {
            var mixed = new (int offset, int length)[mapping.IndexMap.Length];
            var childStorage = node.GetChildStorageSpan();
            var previousOffsets = node.GetChildOffsetSpan();
            // The copy is needed because the writes overlap the bytes being read, and reading from
            // the live span would pick up bytes that were already moved.
            var snapshot = childStorage.ToArray();

            for (var i = 0; i < mapping.IndexMap.Length; i++)
            {
                var index = mapping.IndexMap[i];

                mixed[i] = (
                    previousOffsets[index],
                    previousOffsets[index + 1] - previousOffsets[index]);
            }

            // The total length is unchanged, so the packed children end exactly where the old ones
            // ended.
            var latest = previousOffsets[0];
            for (var i = 0; i < mapping.IndexMap.Length; i++)
            {
                var (offset, length) = mixed[i];
                snapshot.AsSpan(offset, length).CopyTo(childStorage.Slice(latest, length));
                latest += length;
            }

            node.RelocateChildren();
        }
        
        /// <summary>
        /// Builds a report of member names that pass the filter (low bit clear, not inline), first
        /// from the source record list and then from the target record list. Only if neither list
        /// has any does it try variant cases, and only if those are also empty does it try array
        /// entries. The shared first flag makes the header line appear once across all lists.
        /// Details of both types follow, and the text becomes an IncompatibleMembers exception.
        /// </summary>
        static MigrationException GetIncompatibleMembersException(ref TypeDefinition source, ref TypeDefinition target)
        {
            var builder = new StringBuilder();
            builder.Append($"The target type does not contain record members that exist in the source type.\n");
                
            var state = new ReportState { sb = builder };
            var first = true;
            var foundAny = false;
                
            source.AsReadOnlyType().GetRecordMemberList().EnumerateWhere(new Context.Member(),
                static (ref Context.Member x, RecordProperty member, int _)
                    => ((int)member.Value & 1) == 0 && !member.Type.IsInline,
                (member, index) =>
                {
                    foundAny = true;
                    AppendMissingMember(ref first, member.Name.ToString(), ref state);
                });
            // The callbacks capture foundAny, so it is read back here and reset before the next
            // list is enumerated.
            var foundInSource = foundAny;
                
            foundAny = false;
            target.AsReadOnlyType().GetRecordMemberList().EnumerateWhere(new Context.Member(),
                static (ref Context.Member x, RecordProperty member, int _) 
                    => ((int)member.Value & 1) == 0 && !member.Type.IsInline,
                (member, index) =>
                {
                    foundAny = true;
                    AppendMissingMember(ref first, member.Name.ToString(), ref state);
                });
            var foundInTarget = foundAny;
                
            if (!foundInSource && !foundInTarget)
            {
                source.AsReadOnlyType().GetVariantTypeList().EnumerateWhere(new Context.Member(),
                    static (ref Context.Member x, VariantProperty member, int _)
                        => ((int)member.AsInt64 & 1) == 0,
                    (member, index) =>
                    {
                        foundAny = true;
                        AppendMissingMember(ref first, member.Name.ToString(), ref state);
                    });
                foundInSource = foundAny;
                    
                foundAny = false;
                target.AsReadOnlyType().GetVariantTypeList().EnumerateWhere(new Context.Member(),
                    static (ref Context.Member x, VariantProperty member, int _) =>
                        ((int)member.AsInt64 & 1) == 0,
                    (member, index) =>
                    {
                        foundAny = true;
                        AppendMissingMember(ref first, member.Name.ToString(), ref state);
                    });
                foundInTarget = foundAny;
                    
                if (!foundInSource && !foundInTarget)
                {
                    source.AsReadOnlyType().GetArrayType().EnumerateWhere(new Context.Member(),
                        static (ref Context.Member x, int index, int _) =>
                            ((int)x.Value & 1) == 0,
                        (index, position) =>
                        {
                            foundAny = true;
                            AppendMissingMember(ref first, index.ToString(), ref state);
                        });

                    target.AsReadOnlyType().GetArrayType().EnumerateWhere(new Context.Member(),
                        static (ref Context.Member x, int index, int _) =>
                            ((int)x.Value & 1) == 0,
                        (index, position) =>
                        {
                            foundAny = true;
                            AppendMissingMember(ref first, index.ToString(), ref state);
                        });
                }
            }
                
            // The blank line separates the missing-name list from the type details only when a
            // list was written.
            if (!first) builder.Append($"\n");
            AppendTypeDetails(ref source, ref state);
            builder.Append($"\n");
            AppendTypeDetails(ref target, ref state);

            return new MigrationException(MigrationErrorKind.IncompatibleMembers, builder.ToString());
        }
        
        /// <summary>
        /// Writes the header only before the first name; each name then goes on its own indented
        /// line.
        /// </summary>
        static void AppendMissingMember(ref bool first, string memberName, ref ReportState state)
        {
            if (first)
            {
                first = false;
                        
                state.sb.Append($" - Missing properties {{\n");
            }
                    
            state.sb.Append($"  - {memberName}\n");
        }

        /// <summary>
        /// Appends the type's name and uuid, then one line for each record member, variant case and
        /// array entry that passes its filter, giving the child's start offset and the index
        /// supplied by the enumeration.
        /// </summary>
        static void AppendTypeDetails(ref TypeDefinition type, ref ReportState state)
        {
            var sb = state.sb;
            var current = type;
            
            // Appends the text, then the formatted value, then a newline.
            void WriteLine<T>(string txt, T n)
            {
                sb.Append(txt);
                sb.Append($"{n}");
                sb.Append($"\n");
            }
            
            sb.Append($"Type: {current.Name} ({current.Uuid})\n");
                    
            current.AsReadOnlyType().GetRecordMemberList().EnumerateWhere(new Context.Member(),
                static (ref Context.Member x, RecordProperty member, int _) =>
                    ((int)member.Value & 1) == 0,
                (member, index) => WriteLine(
                    $"| Property '{member.Name}' index is at '{current.Filter.Children[index].Filter.StartOffset}'", index));
                    
            current.AsReadOnlyType().GetVariantTypeList().EnumerateWhere(new Context.Member(),
                static (ref Context.Member x, VariantProperty member, int _) =>
                    ((int)member.AsInt64 & 1) == 0,
                (member, index) => WriteLine(
                    $"| Variant '{member.Name}' index is at '{current.Filter.Children[index].Filter.StartOffset}'", index));
                    
            current.AsReadOnlyType().GetArrayType().EnumerateWhere(new Context.Member(),
                static (ref Context.Member x, int index, int _) =>
                    ((int)x.Value & 1) == 0,
                (member, index) => WriteLine($"| Index '{member}' index is at '{current.Filter.Children[index].Filter.StartOffset}'", index));
        }
        
        /// <summary>
        /// Registration state for one type. Source fields keep registration order. Target fields
        /// are keyed by target name and carry the child index passed at registration, which the
        /// callers here take from the source member. A context must be made with a constructor,
        /// because a default instance has null collections.
        /// </summary>
        internal struct Context
        {
            readonly List<(string, Member)> m_sourceFields;
            readonly Dictionary<string, (Member member, int targetIndex)> m_targetFields; 
            
            /// <summary>
            /// Counts registered pairs whose names matched and whose members compared equal;
            /// RequiresReordering compares this count with the number of registrations.
            /// </summary>
            int m_startFieldIndex;

            public readonly Document Document;
            public readonly Dictionary<ulong, object[]> DocumentLink = new();
            public readonly List<object> DocumentLookup = new();

            public Context()
            {
                m_sourceFields = new();
                m_targetFields = new();
            }

            public Context(Document document) : this()
            {
                Document = document;
            }
            
            /// <summary>
            /// Clears the registrations and the match count; Document and the link and lookup
            /// collections are left untouched.
            /// </summary>
            public void Reset()
            {
                m_startFieldIndex = 0;
                m_sourceFields.Clear();
                m_targetFields.Clear();
            }
            
            /// <summary>
            /// True when at least one registration did not match. If every pair matched, each
            /// source name equals its target name, so the lookup by source name below always finds
            /// an entry.
            /// </summary>
            public readonly bool RequiresReordering
            {
                get
                {
                    var sourceCount = m_sourceFields.Count;
                    var targetCount = m_targetFields.Count;
                
                    // Each registration adds one entry to each collection, so the counts stay
                    // equal unless the dictionary add threw after the list add.
                    Debug.Assert(sourceCount == targetCount);

                    if (sourceCount == 0) return false;
                    if (m_startFieldIndex != sourceCount) return true;
                
                    for (var i = 0; i < sourceCount; i++)
                    {
                        var (name1, member1) = m_sourceFields[i];
                        var (member2, _) = m_targetFields[name1];
                        
                        if (!AreMembersEqual(member1, member2)) return true;
                    }
                
                    return false;
                }
            }

            /// <summary>
            /// Records the pair even when it does not match. Registering the same target name a
            /// second time makes Dictionary.Add throw ArgumentException. Returns true, and bumps
            /// the match count, only when the names are equal and the members compare equal.
            /// </summary>
            public bool TryRegisterMember(int childIndex, string sourceName, Member sourceMember, string targetName, Member targetMember)
            {
                m_sourceFields.Add((sourceName, sourceMember));
                m_targetFields.Add(targetName, (targetMember, childIndex));
                if (sourceName != targetName)
                {
                    return false;
                }
                
                if (AreMembersEqual(sourceMember, targetMember))
                {
                    ++m_startFieldIndex;
                    return true;
                }

                return false;
            }
            
            /// <summary>
            /// Turns the registrations into a permutation. For each source field i it looks up the
            /// child index registered under that name, then inverts that list. Example: target
            /// indices [2,0,1] give the mapping [1,2,0], because index 0 sits at position 1, index
            /// 1 at position 2 and index 2 at position 0. No registrations, or an identity result,
            /// gives the default mapping; otherwise the caller owns the rented array and must
            /// dispose the mapping.
            /// </summary>
            public Mapping TryGetMapping()
            {
                var length = m_sourceFields.Count;
                var targetFields = m_targetFields;
                
                void EnsureIntegrity()
                {
                    if (length != targetFields.Count)
                        throw new MigrationException(MigrationErrorKind.IntegrityError,
                            $"Context contains an integrity error. Source field count does not match target field count.");
                }
                    
                if (length == 0)
                {
                    EnsureIntegrity();
                    return new Mapping();
                }

                // One rented array holds both halves, the first length ints for the result and the
                // next length ints for target indices. ArrayPool may return a longer array, and
                // only the first 2 * length entries are used.
                var storage = ArrayPool<int>.Shared.Rent(length << 1);
                
                // reorderingIndexMap and currentIndexMap cover the same span, so the inversion
                // writes in place. Slot i is read before it is overwritten, so it still holds its
                // identity value when read.
                var reorderingIndexMap = storage.AsSpan(0, length);
                {
                    var targetIndexMap = storage.AsSpan(length, length);
                    var currentIndexMap = storage.AsSpan(0, length);
                    for (var i = 0; i < currentIndexMap.Length; i++) currentIndexMap[i] = i;
                    
                    for (var i = 0; i < length; i++)
                    {
                        var memberName = m_sourceFields[i].Item1;
                        // A source name with no registered target stops the migration, and the
                        // rented array goes back to the pool before the exception is thrown.
                        if (!m_targetFields.TryGetValue(memberName, out var targetField))
                        {
                            ArrayPool<int>.Shared.Return(storage);
                            throw new MigrationException(MigrationErrorKind.IncompatibleMembers,
                                $"The target type does not contain the member '{memberName}' of the source type.");
                        }
                        var memberIndex = targetField.targetIndex;
                        
                        targetIndexMap[i] = memberIndex;
                    }

                    {
                        var current = currentIndexMap;
                        var target = targetIndexMap;

                        for (var i = 0; i < length; i++)
                        {
                            // IndexOf is a linear search, so building the mapping takes time
                            // quadratic in the member count.
                            int positionInTarget = target.IndexOf(current[i]);
                            if (positionInTarget < 0)
                            {
                                ArrayPool<int>.Shared.Return(storage);
                                // A count mismatch is reported in preference to the plain index
                                // error.
                                EnsureIntegrity();
                                throw new MigrationException(MigrationErrorKind.IntegrityError,
                                    "Context contains an integrity error. Index not match.");
                            }

                            reorderingIndexMap[i] = positionInTarget;
                        }
                    }

                    // Compares the finished first half with 0, 1, 2 and so on; identity means
                    // nothing has to move.
                    if (Enumerable.Range(0, length).SequenceEqual(storage.Take(length)))
                    {
                        ArrayPool<int>.Shared.Return(storage);
                        return new Mapping();
                    }
                }
                
                return new Mapping(length, storage);
            }
            
            /// <summary>
            /// Packs either a type reference or a number. Value is 1 for a type member, and the
            /// number shifted left by one for a numeric member, so the low bit tells them apart.
            /// Example: the number 3 is stored as 6. The top bit of a number is lost in the shift.
            /// </summary>
            public readonly struct Member
            {
                public readonly TypeReference? Type;
                public readonly ulong Value;
                
                public Member(TypeReference type)
                {
                    Type = type;
                    Value = 1;
                }

                public Member(ulong value)
                {
                    Type = null;
                    Value = value << 1;
                }
            }
        }
        
        /// <summary>
        /// Owns a rented int array of at least twice the count, with the index map first and
        /// scratch storage after it. The default value (count zero, no array) means no reordering,
        /// and Dispose does nothing on it.
        /// </summary>
        [UsageRestriction(UsageRestrictionFlags.ValueType)]
        internal struct Mapping : IDisposable
        {
            readonly int m_count;
            int[] m_indexMapAndTempStorage;
            
            public bool IsDefault => m_count == 0;

            public Mapping(int count, int[] indexMapAndTempStorage)
            {
                m_count = count;
                m_indexMapAndTempStorage = indexMapAndTempStorage;
            }

            public ReadOnlySpan<int> IndexMap => new(m_indexMapAndTempStorage, 0, m_count);
            public Span<int> TempStorage => new(m_indexMapAndTempStorage, m_count, m_count);

            /// <summary>
            /// Clears the used part before returning the array to the shared pool, then drops the
            /// reference so that a second Dispose on the same variable returns early.
            /// </summary>
            public void Dispose()
            {
                if (m_indexMapAndTempStorage == null) return;
                
                var storage = m_indexMapAndTempStorage.AsSpan()[..(m_count << 1)];
                storage.Clear();
                ArrayPool<int>.Shared.Return(m_indexMapAndTempStorage);
                
                m_indexMapAndTempStorage = null!;
            }
        }
        
        /// <summary>
        /// Carries the report's StringBuilder through the helper methods by reference.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        struct ReportState { public StringBuilder sb; }
    }

    public sealed partial class MigrationException : Exception
    {
        readonly MigrationErrorKind m_kind;
        
        public MigrationErrorKind Kind => m_kind;

        /// <summary>
        /// The kind lets callers tell failure categories apart without parsing the message.
        /// </summary>
        public MigrationException(MigrationErrorKind kind, string message) : base(message)
        {
            m_kind = kind;
        }
    }
}
