namespace Moon.Mellaren.DocModel;

/// <summary>
/// Defines the kind of a node.
/// </summary>
public enum NodeKind : byte {
    /// <summary>
    /// The node represents a blank space.
    /// </summary>
    Blank = 0,

    /// <summary>
    /// The node represents the null value of a reference type.
    /// </summary>
    Null,

    /// <summary>
    /// The node represents a value type whose type definition is a value type definition.
    /// </summary>
    Value,

    /// <summary>                                        
    /// The node represents a value type whose type definition is an enum type definition.
    /// </summary>
    Enum,

    /// <summary>
    /// The node represents an array value type.
    /// </summary>
    Array,

    /// <summary>
    /// The node represents the full-specific object.
    /// </summary>
    Object,

    /// <summary>
    /// The node represents the object's base most specific type.
    /// </summary>
    BaseObject,

    /// <summary>
    /// The node represents a composite of multiple named fields.
    /// </summary>
    Composite,

    /// <summary>
    /// The node represents a reference value type whose type definition
    /// is a reference type definition or is a type argument that is known to be a reference type.
    /// </summary>
    Reference,

    /// <summary>
    /// The node represents a sequence of multiple elements of the same type.
    /// </summary>
    Sequence,

    /// <summary>
    /// The node represents a map of multiple key/value pairs.
    /// </summary>
    Map,
}
