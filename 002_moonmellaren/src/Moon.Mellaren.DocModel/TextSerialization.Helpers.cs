using System;

namespace Moon.Mellaren.DocModel
{
    using JsonParser = Moon.Tools.JsonParser;

    // The helpers TextSerialization.cs calls: metadata sets, names, and the messages of the data errors it throws.
    internal static partial class TextSerialization
    {
        /// <summary>
        /// Adds a metadata set to the document. Sets read with a document are permanent: they are written back with it.
        /// </summary>
        static (MetadataSet Set, bool Permanent) CreateMetadataSet(Document document, SettablesId name)
        {
            // Appends, so metadata sets keep their file order. Every set created here is reported
            // as permanent.
            var set = new MetadataSet(name);
            Array.Resize(ref document.Metadata, document.Metadata.Length + 1);
            document.Metadata[^1] = set;
            return (set, true);
        }

        /// <summary>
        /// Reads the optional "name" object of a type definition; the full name wins over the friendly and debug ones.
        /// </summary>
        static void DeserializeTypeDefinitionNames(Document document, JsonParser.Object definition, ref TypeDefinition typeDef, bool isReference)
        {
            // Without a "name" object, typeDef.Name is left unchanged.
            if (!definition.TryGetValue("name", out var slot))
                return;

            var names = slot.AsObject();
            names.RequireKeys(s_name);
            // Preference order is full, then friendly, then debug, then dbg. Serialize writes only
            // "full".
            typeDef.Name = (names["full"] ?? names["friendly"] ?? names["debug"] ?? names["dbg"])!.CopyToString();
        }

        /// <summary>
        /// Reads the "fields" that <see cref="WriteFields"/> writes and appends them to the type's members.
        /// </summary>
        static void DeserializeFields(ref TypeDefinition typeDef, JsonParser.Object definition)
        {
            if (!definition.TryGetValue("fields", out var fields))
                return;

            foreach (var slot in fields.AsArray())
            {
                var jsonField = slot.AsObject();
                jsonField.RequireKeys(s_record);
                // Field types are read with a type parameter count of 0.
                var type = DeserializeTypeReference(typeDef.Document, jsonField.Require("type"), 0);

                // Fields are appended in file order, and that order becomes the member order that
                // child nodes are matched against by index.
                ref var field = ref typeDef.Document.AddField(jsonField.RequireString("name"), type);
                field.Offset = jsonField.RequireUInt32("offset");
                typeDef.Fields.AddLast(ref field);
            }
        }

        static class TextValidation
        {
            /// <summary>
            /// Message texts for the exceptions thrown while reading or writing; these messages
            /// only report and never decide anything.
            /// </summary>
            public static string UnknownKind(TypeDefinitionKind kind) => $"Unknown type definition kind {kind}.";

            public static string UnknownWellKnownType(WellKnownType type) => $"Unknown well-known type {type}.";

            public static string InvalidBackRefIndex(int index) => $"Invalid back reference index {index}.";

            public static string UnimplementedValueType(Document document, in TypeDefinition type) =>
                $"Values of type {TypeReferenceResolver.GetFriendlyName(document, type.Index.ToRef(document))} ({type.Kind}) are not supported.";

            public static string UnimplementedValueStructure(string structure, string typeName) =>
                $"A {structure} ({typeName}) is not supported.";

            public static string InvalidDefinitionKind(Document document, in TypeDefinition type, TypeDefinitionKind expected) =>
                $"Type {TypeReferenceResolver.GetFriendlyName(document, type.Index.ToRef(document))} is {type.Kind} where {expected} is expected.";
        }

        static class TypeReferenceResolver
        {
            /// <summary>
            /// Falls back to the uuid text when the type has no name.
            /// </summary>
            public static string GetFriendlyName(Document document, TypeDefinitionRef type) =>
                document[type].Name ?? document[type].Uuid.ToString();
        }

        static class GenericParamsWriter
        {
            /// <summary>
            /// Writes the generic parameter names of a type name such as <c>Map&lt;TKey, TValue&gt;</c>;
            /// parameters that the name doesn't give are called T0, T1, ...
            /// </summary>
            /// <returns>The number of names written (the length of <paramref name="output"/>).</returns>
            public static int Write(Span<string?> output, ReadOnlySpan<char> name)
            {
                // Names are taken only from a trailing <...> part. For "Map<TKey, TValue>" with
                // three slots, the output is "TKey", "TValue", "T2". A name without '<', or one
                // not ending in '>', yields T0, T1 and so on.
                var start = name.IndexOf('<');
                var names = start < 0 || !name.EndsWith(">") ? default : name[(start + 1)..^1];
                for (var idx = 0; idx < output.Length; idx++)
                {
                    var end = names.IndexOf(',');
                    var param = (end < 0 ? names : names[..end]).Trim();
                    // A blank entry between commas also falls back to its positional name. Names
                    // beyond the length of output are ignored.
                    output[idx] = param.IsEmpty ? $"T{idx}" : param.ToString();
                    names = end < 0 ? default : names[(end + 1)..];
                }

                return output.Length;
            }
        }
    }
}
