using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Moon.Mellaren.DocModel;

/// <summary>
/// Contains metadata for an enum variant in a <see cref="Document"/>.
/// </summary>
/// <remarks>
/// Only enum definitions have variant definitions.
/// Version definitions have version variants.
/// </remarks>
[StructLayout(LayoutKind.Auto)]
[Friend(typeof(TypeDefinition))]
public struct VariantDefinition {
    internal readonly VariantDefinitionIndex Index;

    /// <summary>
    /// Gets the document this variant definition is part of.
    /// </summary>
    public readonly Document Document;

    /// <summary>
    /// Kept in step with m_previous and m_next through TypeDefinition.VariantList.
    /// </summary>
    [Private]
    internal TypeDefinitionIndex m_ownerIndex;

    [Private]
    internal VariantDefinitionIndex m_previous; // Previous variant with the same owner, or None

    [Private]
    internal VariantDefinitionIndex m_next; // Next variant with the same owner, or None

    // For an enum, this is a variant name, like SByte.
    private string m_name;

    // For an enum, this is the backing integer value for the variant in a binary document.
    private ulong m_rawValue;

    #region Conversion operators

    /// <summary>
    /// Obtains a reference to a variant definition.
    /// </summary>
    /// <param name="node">A variant definition.</param>
    public static implicit operator VariantDefinitionRef(in VariantDefinition variantDefinition) => new(variantDefinition.Document, variantDefinition.Index.Index);

    #endregion

    /// <summary>
    /// Gets the name of this case.
    /// </summary>
    public string Name {
        readonly get => m_name;
        set => m_name = value;
    }

    #region Alternate representations

    /// <summary>
    /// Gets the variant underlying value as an 8-bit unsigned integer.
    /// </summary>
    public byte AsByte {
        // The getters keep only the low bits of the raw value: raw 0x1FF reads as 0xFF here.
        readonly get => (byte) m_rawValue;
        set => m_rawValue = value;
    }

    /// <summary>
    /// Gets the variant underlying value as a 16-bit unsigned integer.
    /// </summary>
    public uint AsUInt16 {
        readonly get => (uint) (ushort) m_rawValue;
        set => m_rawValue = value;
    }

    /// <summary>
    /// Gets the variant underlying value as a 32-bit unsigned integer.
    /// </summary>
    public uint AsUInt32 {
        readonly get => (uint) m_rawValue;
        set => m_rawValue = value;
    }

    /// <summary>
    /// Gets the variant underlying value as a 64-bit unsigned integer.
    /// </summary>
    public ulong AsUInt64 {
        readonly get => m_rawValue;
        set => m_rawValue = value;
    }

    /// <summary>
    /// Gets the variant underlying value as an 8-bit signed integer.
    /// </summary>
    public sbyte AsSByte {
        readonly get => (sbyte) (byte) m_rawValue;
        // Signed setters zero-extend. Setting -1 stores 255, so AsInt64 then reads 255 while
        // AsSByte reads -1 again.
        set => m_rawValue = unchecked((byte) value);
    }

    /// <summary>
    /// Gets the variant underlying value as a 16-bit signed integer.
    /// </summary>
    public int AsInt16 {
        // The sign is restored from the low 16 bits: raw 0xFFFF reads as -1.
        readonly get => (short) (ushort) m_rawValue;
        set => m_rawValue = unchecked((ushort)(short) value);
    }

    /// <summary>
    /// Gets the variant underlying value as a 32-bit signed integer.
    /// </summary>
    public int AsInt32 {
        readonly get => (int) m_rawValue;
        // Setting -1 stores 0xFFFFFFFF, and AsUInt64 then reads 4294967295.
        set => m_rawValue = unchecked((uint) value);
    }

    /// <summary>
    /// Gets the variant underlying value as a 64-bit signed integer.
    /// </summary>
    public long AsInt64 {
        readonly get => (long) m_rawValue;
        set => m_rawValue = unchecked((ulong)(long) value);
    }

    #endregion

    [SuppressMessage("ReSharper", "UnusedParameter.Local")]
    private VariantDefinition(Document document, VariantDefinitionIndex index, string name, ulong rawValue) {
        // The index must not be empty.
        Debug.Assert(!index.IsEmpty);
        Document = document;
        Index = index;
        m_name = name;
        m_rawValue = rawValue;
    }
}
