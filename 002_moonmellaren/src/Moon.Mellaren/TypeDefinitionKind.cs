namespace Moon.Mellaren;

/// <summary>
/// Describes the kind of a type definition.
/// </summary>
/// <remarks>
/// This influences how type nodes can create child nodes:
/// - A type node for a <see cref="Reference"/> type definition can contain:
///   - A node of any kind whose type is a reference type or a type argument which can be inferred to be a reference type, and
///   - A <see cref="NodeKind.Null"/> node whose type is not a unique type or a nullable reference type. The child node's type represents the static reference type.
/// - A type node for a <see cref="Value"/> type definition or a <see cref="Unmanaged"/> type definition can contain any nodes whose types are value types.
/// </remarks>
public enum TypeDefinitionKind : byte {
    /// <summary>
    /// The type definition is a reference type definition.
    /// </summary>
    Reference = 1,

    /// <summary>
    /// The type definition is a non-unmanaged value type definition.
    /// </summary>
    Value,

    /// <summary>
    /// The type definition is an unmanaged value type definition.
    /// </summary>
    Unmanaged,

    /// <summary>
    /// The type definition is an enum type definition.
    /// </summary>
    Enum,

    /// <summary>
    /// The type definition is a record type definition (a binary document's list, dictionary and tuple records).
    /// </summary>
    Record,

    /// <summary>
    /// The type definition is a flags enum type definition in a binary document.
    /// </summary>
    EnumFlags,

    /// <summary>
    /// The type definition is a plain enum type definition in a binary document.
    /// </summary>
    EnumRecord,

    /// <summary>
    /// The type definition is a variant type definition (one of several named, typed cases).
    /// </summary>
    Variant,

    /// <summary>
    /// The type definition stands for a <see cref="WellKnownType"/>.
    /// </summary>
    WellKnown
}
