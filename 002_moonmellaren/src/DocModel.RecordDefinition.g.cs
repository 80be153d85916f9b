using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Moon.Mellaren.IL2CPPTypes;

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
        public RecordDefinitionRef Ref => default;

        /// <summary>
        /// Gets a weak reference to the current record.
        /// </summary>
        public static implicit operator RecordDefinitionRef(
            in RecordDefinition record) => record.Ref;

        /// <summary>
        /// Gets the owner of the field or element.
        /// </summary>
        public TypeDefinitionRef Owner => default;

        internal TypeReference.Raw FieldTypeRaw
        {
            readonly get => default;
            set
            {
            }
        }

        /// <summary>
        /// Gets the type of the field represented by the current instance.
        /// </summary>
        public TypeReference FieldType
        {
            readonly get => default;

            set
            {
            }
        }

        /// <summary>
        /// Gets the name of the field. Valid only for instance field.
        /// </summary>
        public string? FieldName
        {
            readonly get => null;

            set
            {
            }
        }

        internal TypeReference.Raw ElementTypeRaw
        {
            readonly get => default;
            set
            {
            }
        }

        /// <summary>
        /// Gets the element of the array.
        /// </summary>
        public TypeReference ElementType
        {
            readonly get => default;

            set
            {
            }
        }

        internal TypeReference.Raw KeyTypeRaw
        {
            readonly get => default;
            set
            {
            }
        }

        /// <summary>
        /// Gets the key type of the map.
        /// </summary>
        public TypeReference KeyType
        {
            readonly get => default;

            set
            {
            }
        }

        internal TypeReference.Raw ValueTypeRaw
        {
            readonly get => default;
            set
            {
            }
        }

        /// <summary>
        /// Gets the value type of the map.
        /// </summary>
        public TypeReference ValueType
        {
            readonly get => default;

            set
            {
            }
        }

        RecordDefinition(
            Document document,
            RecordDefinitionIndex index,
            RecordDefinitionKind kind,
            TypeReference.Raw fieldElementOrKeyType,
            TypeReference.Raw valueType,
            string? fieldName)
        {
        }
    }
} // namespace Moon.Mellaren.DocModel
