using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Moon.Mellaren.DocModel
{
    /// <summary>
    /// Describes a record of a type definition.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    [Friend(typeof(TypeDefinition))]
    [UsageRestriction(UsageRestrictionFlags.ReadOnly)]
    public struct RecordDefinition
    {
        /// <summary>
        /// Gets the document containing the current type definition.
        /// </summary>
        public readonly Document Document;

        /// <summary>
        /// Gets the index of the current record in the document.
        /// </summary>
        internal readonly RecordDefinitionIndex Index;

        /// <summary>
        /// Gets the kind of the current record.
        /// </summary>
        public readonly RecordDefinitionKind Kind;

        [Private] internal TypeDefinitionIndex m_ownerIndex;

        /// <summary>
        /// Gets the previous record in the current document.
        /// </summary>
        [Private] internal RecordDefinitionIndex m_previous;
        /// <summary>
        /// Gets the next record in the current document.
        /// </summary>
        [Private] internal RecordDefinitionIndex m_next;

        TypeReference.Raw m_fieldElementOrKeyType;
        TypeReference.Raw m_valueType;

        string? m_fieldName;

        /// <summary>
        /// Gets a weak reference to the current record.
        /// </summary>
        public RecordDefinitionRef Ref => Index.ToRef(Document);

        /// <summary>
        /// Gets a weak reference to the current record.
        /// </summary>
        public static implicit operator RecordDefinitionRef(
            in RecordDefinition record) => record.Ref;

        /// <summary>
        /// Gets the owner of the field or element.
        /// </summary>
        public TypeDefinitionRef Owner => m_ownerIndex.ToRef(Document);

        internal readonly TypeDefinition ParentType => Owner.TypeDef;

        internal TypeReference.Raw FieldTypeRaw
        {
            readonly get => m_fieldElementOrKeyType;
            set => m_fieldElementOrKeyType = value;
        }

        /// <summary>
        /// Gets the type of the field represented by the current instance.
        /// </summary>
        public TypeReference FieldType
        {
            readonly get => TypeReference.FromRaw(Document, FieldTypeRaw);

            set => FieldTypeRaw = value.ToRaw();
        }

        /// <summary>
        /// Gets the name of the field. Valid only for instance field.
        /// </summary>
        public string? FieldName
        {
            readonly get => m_fieldName;

            set => m_fieldName = value;
        }

        internal TypeReference.Raw ElementTypeRaw
        {
            readonly get => m_fieldElementOrKeyType;
            set => m_fieldElementOrKeyType = value;
        }

        /// <summary>
        /// Gets the element of the array.
        /// </summary>
        public TypeReference ElementType
        {
            readonly get => TypeReference.FromRaw(Document, ElementTypeRaw);

            set => ElementTypeRaw = value.ToRaw();
        }

        internal TypeReference.Raw KeyTypeRaw
        {
            readonly get => m_fieldElementOrKeyType;
            set => m_fieldElementOrKeyType = value;
        }

        /// <summary>
        /// Gets the key type of the map.
        /// </summary>
        public TypeReference KeyType
        {
            readonly get => TypeReference.FromRaw(Document, KeyTypeRaw);

            set => KeyTypeRaw = value.ToRaw();
        }

        internal TypeReference.Raw ValueTypeRaw
        {
            readonly get => m_valueType;
            set => m_valueType = value;
        }

        /// <summary>
        /// Gets the value type of the map.
        /// </summary>
        public TypeReference ValueType
        {
            readonly get => TypeReference.FromRaw(Document, ValueTypeRaw);

            set => ValueTypeRaw = value.ToRaw();
        }

        internal RecordDefinition(
            Document document,
            RecordDefinitionIndex index,
            RecordDefinitionKind kind,
            TypeReference.Raw fieldElementOrKeyType,
            TypeReference.Raw valueType,
            string? fieldName)
        {
            Document = document;
            Index = index;
            Kind = kind;
            m_fieldElementOrKeyType = fieldElementOrKeyType;
            m_valueType = valueType;
            m_fieldName = fieldName;
        }
    }
} // namespace Moon.Mellaren.DocModel
