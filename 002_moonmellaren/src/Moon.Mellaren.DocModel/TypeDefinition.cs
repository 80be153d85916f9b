/*
 * Describes one type in a Document: its guid, name, kind and type-argument count, an optional base
 * type, and enum and array data. It also holds the heads of intrusive linked lists that chain its
 * members, derived types, interface implementations and instances through elements stored in the
 * Document. The static constructor builds one doubly linked list descriptor per member kind. Each
 * descriptor reads first/last/count fields on the type and previous/next/owner fields on the
 * element. Member<T> walks that chain from its head. Fields, Records and Variants wrap a reference
 * to this struct, so they see its current list fields.
 */
using System;
using Moon.Collections;
using Moon.Utils;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Moon.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Moon.Mellaren.Migrations;

namespace Moon.Mellaren.DocModel
{
	[StructLayout(LayoutKind.Auto)]
	[Friend(typeof(MigrationGraph))]
	[DebuggerDisplay("Type({Index.Index}, {DebugName})")]
	[Friend(typeof(BinarySerialization))]
	[Friend(typeof(DerivedTypesIter))]
	[Friend(typeof(TypedNodeIter))]
	[Friend(typeof(InterfaceImplList))]
	[Friend(typeof(MemberList<>))]
	[Friend(typeof(TypeDefinitionExtensions))]
	public partial struct TypeDefinition
    {
        /// <summary>
        /// These descriptors are built once in the static constructor and shared by every
        /// TypeDefinition; the per-type list state lives in each instance's own fields.
        /// </summary>
        internal static readonly IntrusiveLinkedList.DoubleBackRefCount<Document, TypeDefinition, FieldDefinition> FieldList;
        internal static readonly IntrusiveLinkedList.DoubleBackRefCount<Document, TypeDefinition, RecordDefinition> RecordList;
        internal static readonly IntrusiveLinkedList.DoubleBackRefCount<Document, TypeDefinition, VariantDefinition> VariantList;
        internal static readonly IntrusiveLinkedList.Single<Document, TypeDefinition, TypeDefinition> DerivedTypesList;
        internal static readonly IntrusiveLinkedList.SingleBackRefCount<Document, TypeDefinition, InterfaceImpl> InterfaceImplList;
        internal static readonly IntrusiveLinkedList.SingleBackRef<Document, TypeDefinition, Node> InstanceList;

        public readonly Document Document;
        internal readonly TypeDefinitionIndex Index;
        TypeDefinitionIndex m_substitutedTypeIndex;
        bool m_hasGuid;
        Guid m_guid;
        string m_debugName;
        TypeDefinitionKind m_kind;
        byte m_typeParameterCount;

		bool m_hasBeenInstantiated;
		[Private] internal byte m_enumMetadata;
		[Private] internal int m_memberVersion;
		[Private] internal int m_memberCount;
		int m_memberFirst;
		int m_memberLast;
		[Private] internal NodeIndex m_instanceHead;

		TypeReference.Raw m_baseType;
		[Private] internal TypeDefinitionIndex m_derivedTypeHead;
		[Private] internal TypeDefinitionIndex m_derivedTypeNext;

		[Private] internal int m_interfaceImplCount;
		[Private] internal InterfaceImplIndex m_interfaceImplHead;

        public uint LocalVersion;

        bool m_hasBaseType;
        public ulong RemoteTypeAddress;
        public bool IsSerializableObject;
        public bool IsSerializerDefaultImpl;
        public uint RankOrGenericArg;
        public uint[]? ArraySizes;
        public EnumUnderlyingType EnumUnderlyingType;
        public EnumMetadata[]? EnumMetadata;
        internal TypeReference.Raw? ElementType;
        internal TypeReferenceList.Raw Interfaces;

        /// <summary>
        /// Chaining to this() zeroes every field not set here; the list heads are then set
        /// explicitly to a freshly constructed index.
        /// </summary>
        internal TypeDefinition(Document document, TypeDefinitionIndex index, Guid uuid) : this()
        {
            Document = document;
            Index = index;
            m_hasGuid = true;
            m_guid = uuid;
            m_interfaceImplHead = new();
            m_instanceHead = new();
            m_derivedTypeHead = new();
            m_derivedTypeNext = new();
        }

        public readonly Guid Uuid => m_guid;

        public TypeDefinitionKind Kind
        {
            readonly get => m_kind;
            set => m_kind = value;
        }

        public string Name
        {
            readonly get => m_debugName;
            set => m_debugName = value;
        }

        public uint TypeArgCount
        {
            readonly get => m_typeParameterCount;
            // The checked cast throws OverflowException above 255, so setting 256 fails instead of
            // storing 0.
            set => m_typeParameterCount = checked((byte)value);
        }

        internal TypeReference.Raw? BaseType
        {
            readonly get => m_hasBaseType ? m_baseType : null;
            set
            {
                // Presence is tracked in its own flag, so assigning null clears the flag and
                // leaves m_baseType at its default.
                m_hasBaseType = value.HasValue;
                m_baseType = value.GetValueOrDefault();
            }
        }

        /// <summary>
        /// When no base type is set, baseType comes back as the stored default and the result is
        /// false, so callers must test the return value.
        /// </summary>
        internal readonly bool TryGetBaseTypeRef(out TypeReference.Raw baseType)
        {
            baseType = m_baseType;
            return m_hasBaseType;
        }

        internal InterfaceImplIndex InterfaceImplStart
        {
            readonly get => m_interfaceImplHead;
            set => m_interfaceImplHead = value;
        }

        static unsafe TypeDefinition()
        {
            // Each default local is only a layout sample: refs to its fields tell CreateMemberList
            // which fields of that element kind hold its index, previous, next and owner links.
            FieldDefinition field = default;
            FieldList = CreateMemberList(ref field, in field.Index.Index, ref field.m_previous.Index, ref field.m_next.Index, ref field.m_ownerIndex.Index);
            RecordDefinition record = default;
            RecordList = CreateMemberList(ref record, in record.Index.Index, ref record.m_previous.Index, ref record.m_next.Index, ref record.m_ownerIndex.Index);
            VariantDefinition variant = default;
            VariantList = CreateMemberList(ref variant, in variant.Index.Index, ref variant.m_previous.Index, ref variant.m_next.Index, ref variant.m_ownerIndex.Index);
        }

        // A type's fields, records or variants share one member list (m_memberFirst, m_memberLast, m_memberCount).
        static unsafe IntrusiveLinkedList.DoubleBackRefCount<Document, TypeDefinition, T> CreateMemberList<T>(
            ref T element, in int index, ref int previous, ref int next, ref int owner) where T : struct
        {
            // The same sampling is used on the owner side. Refs into a default TypeDefinition pick
            // out the head, tail, index and count fields. Double links elements through
            // previous/next and resolves an index with Document.Member<T>. WithBackRef adds the
            // owner link, resolved through Document.TypeAt. WithCount keeps m_memberCount in step.
            TypeDefinition type = default;
            return IntrusiveLinkedList.Factory<Document>
                .Double(ref type, ref type.m_memberFirst, ref type.m_memberLast, ref element, in index, ref previous, ref next,
                    (nint)(delegate*<Document, int, ref T>)&Document.Member<T>)
                .WithBackRef(ref type, in type.Index.Index, ref element, ref owner,
                    (nint)(delegate*<Document, int, ref TypeDefinition>)&Document.TypeAt)
                .WithCount(ref type, ref type.m_memberCount);
        }

        /// <summary>
        /// Any type other than FieldDefinition or RecordDefinition gets VariantList, including
        /// unrelated types.
        /// </summary>
        internal static object MemberListFor(Type type) =>
            type == typeof(FieldDefinition) ? FieldList : type == typeof(RecordDefinition) ? RecordList : VariantList;

        /// <summary>
        /// Starts at m_memberFirst and follows Document.NextMember&lt;T&gt; once per position step;
        /// e.g. position 2 follows two links and lands on the third member. Position must be below
        /// the member count, and the walk itself does not check it.
        /// </summary>
        internal readonly ref T Member<T>(int position) where T : struct
        {
            var index = m_memberFirst;
            for (; position > 0; position--)
                index = Document.NextMember<T>(index);
            return ref Document.Member<T>(Document, index);
        }

        /// <summary>
        /// UnscopedRef lets the returned MemberList hold a reference to this struct rather than a
        /// copy, so it sees later list changes; the TypeDefinition must outlive it.
        /// </summary>
        [UnscopedRef] public MemberList<FieldDefinition> Fields => new(ref this);

        [UnscopedRef] public MemberList<RecordDefinition> Records => new(ref this);

        [UnscopedRef] public MemberList<VariantDefinition> Variants => new(ref this);
    }
}
