namespace Moon.Mellaren.DocModel;

/// <summary>
/// Provides extension methods on well-known types.
/// </summary>
public static class WellKnownTypeExtensions {
    /// <summary>
    /// Turns a <see cref="WellKnownType"/> value into a reference to the type, within the context of a document.
    /// </summary>
    /// <param name="wellKnownType">The well-known type to turn the value into.</param>
    /// <param name="document">The document to turn the value within the context of.</param>
    /// <returns>A reference to the type described by <paramref name="wellKnownType"/>, in the context of <paramref name="document"/>.</returns>
    public static TypeReference ToRef(this WellKnownType wellKnownType, Document document) => new(document, (int) wellKnownType);
}
