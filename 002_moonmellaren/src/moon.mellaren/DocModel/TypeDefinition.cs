using System;
using Moon.CompilerServices;
using Moon.Serialization;
using Moon.Collections;
using Moon.Utils;
using System.Diagnostics;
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
	public struct TypeDefinition
    {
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
    }
}
