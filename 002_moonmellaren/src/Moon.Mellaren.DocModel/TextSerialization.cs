/*
 * Converts a Document to and from a JSON text form. Deserialize parses the source with JsonParser
 * and fills the document from the top-level "mellaren_metadata", "metadata" and "type_definitions"
 * entries, and it does not read content. Serialize builds the JSON by hand into the StringBuilder
 * held by one SContext, which is passed by ref to every writer so that they share its indentation
 * Depth. Output goes in a fixed order: optional mellaren_metadata, then metadata, then type
 * definitions, and content only when TextSerializationOptions.Content is set. Type references are
 * written and read in two shapes: a well-known {"wk", "args"} object, or a {"guid", "rank_or_arg",
 * "type_args"} object whose type_args nest recursively.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using Moon.Mellaren.Util;
using Moon.Tools;

namespace Moon.Mellaren.DocModel
{
    using JsonParser = Moon.Tools.JsonParser;

    internal static partial class TextSerialization
    {
        /// <summary>
        /// Each of these arrays is the set of key names for one JSON object shape. The readers
        /// below pass the matching set to RequireKeys on the object they are reading, for example
        /// s_metadataItems for each entry of a metadata set's data array.
        /// </summary>
        static readonly string[] s_metadata = new[]
        {
            "protocol_version", "mellaren", "doc_version", "name", "uuid", "mellaren_metadata",
        };

        /// <summary>
        /// These are the three keys of one metadata data entry, the same three that
        /// SerializeMetadata writes for each item.
        /// </summary>
        static readonly string[] s_metadataItems = new[]
        {
            "version_id", "uuid", "version",
        };

        static readonly string[] s_definitions = new[]
        {
            "uuid", "kind", "base_type", "interfaces", "remote_type", "enum_type", "raw_values",
            "is_serializable_object", "is_serializer_default_impl",
        };

        static readonly string[] s_guid = new[]
        {
            "uuid", "type_arguments", "rank_or_arg",
        };

        static readonly string[] s_definitionItemsScan = new[]
        {
            "uuid",
        };

        /// <summary>
        /// These are the keys a Reference-kind type definition may carry, checked by
        /// DeserializeReferenceTypeDefinition. "element_type" and "array_sizes" are read only when
        /// present or when rank_or_arg is nonzero.
        /// </summary>
        static readonly string[] s_definitionReference = new[]
        {
            "uuid", "kind", "base_type", "interfaces", "type_arguments", "element_type", "rank_or_arg", "array_sizes",
            "remote_type",
        };

        static readonly string[] s_definitionValueOrUnmanaged = new[]
        {
            "uuid", "kind", "base_type", "interfaces", "remote_type", "is_serializable_object",
        };

        static readonly string[] s_definitionEnum = new[]
        {
            "uuid", "kind", "base_type", "interfaces", "remote_type", "enum_type", "raw_values",
        };

        static readonly string[] s_enumMeta = new[]
        {
            "size", "value", "name",
        };

        static readonly string[] s_record = new[]
        {
            "name", "type", "flags",
        };

        static readonly string[] s_name = new[]
        {
            "full", "friendly", "debug", "dbg",
        };

        static readonly string[] s_type = new[]
        {
            "type", "value_type",
        };

        static readonly string[] s_valueType = new[]
        {
            "type", "sz", "multidim", "wk", "enum",
        };

        static readonly string[] s_valueOrRawValue = new[]
        {
            "value", "raw_value",
        };

        /// <summary>
        /// These are the keys of the guid form of a type reference, matching what
        /// WriteTypeReference writes for a definition that is not well-known.
        /// </summary>
        static readonly string[] s_guidRankOrArg = new[]
        {
            "guid", "type_args", "rank_or_arg",
        };

        /// <summary>
        /// A well-known type reference object has "wk" plus this "args" key. WriteTypeReference
        /// always writes "args", as 0 when the type takes no argument.
        /// </summary>
        static readonly string[] s_args = new[]
        {
            "args",
        };

        static readonly string[] s_element = new[]
        {
            "element",
        };

        static readonly string[] s_contentType = new[]
        {
            "type", "seq", "map", "ref", "up",
        };

        static readonly string[] s_contentValue = new[]
        {
            "value", "raw_value", "element", "parent", "flags", "uuid", "guid",
        };

        static readonly string[] s_typeBaseTypeSequenceMapOrUp = new[]
        {
            "type", "base_type", "seq", "map", "up",
        };

        /// <summary>
        /// The capitalised "Back" key is the one a back reference with an empty scope must carry;
        /// DeserializeBackReference then reads the nested object under it.
        /// </summary>
        static readonly string[] s_back = new[]
        {
            "Back",
        };

        static readonly string[] s_down = new[]
        {
            "down",
        };

        static readonly string[] s_value = new[]
        {
            "value",
        };

        static readonly string[] s_children = new[]
        {
            "children",
        };

        /// <summary>
        /// Only metadata and type definitions are read into the document. The cast requires the
        /// top-level JSON value to be an object.
        /// </summary>
        internal static void Deserialize(Document document, string source)
        {
            var root = (JsonParser.Object)JsonParser.ParseJson(source);

            DeserializeMetadata(document, root);
            DeserializeTypeDefinitions(document, root);
            // Don't bother deserializing Content - we don't need it in the reserialized output.
        }

        /// <summary>
        /// An optional "mellaren_metadata" value is copied as text. Under "metadata"."items", each
        /// set is identified by name, setting_id and set_uuid, and CreateMetadataSet turns that
        /// identity into a set. Each entry of the set's "data" array is then added with its uuid
        /// and version.
        /// </summary>
        static void DeserializeMetadata(Document document, JsonParser.Object root)
        {
            if (root.TryGetValue("mellaren_metadata", out var value))
                document.m_mellarenMetadata = value.CopyToString();

            var metadata = root.RequireObject("metadata");
            foreach (var obj in metadata.RequireArray("items"))
            {
                var itemSet = (JsonParser.Object)obj;
                var name = new SettablesId(itemSet.RequireString("name"), itemSet.RequireString("setting_id"), itemSet.RequireGuid("set_uuid"));

                var (permanentSet, permanent) = CreateMetadataSet(document, name);

                foreach (var itemObj in itemSet.RequireArray("data"))
                {
                    var item = (JsonParser.Object)itemObj;
                    item.RequireKeys(s_metadataItems);

                    var uuid = item.RequireGuid("uuid");
                    var version = item.RequireInt32("version");

                    var versionId = item.RequireUInt32("version_id");
                    var index = permanentSet.AddItem(permanent, uuid, version);
                    // The stored version_id must equal the index AddItem hands back.
                    // SerializeMetadata writes version_id as the item's position within its set
                    // (0, 1, 2...), so entries read back in that order are expected to line up.
                    Debug.Check(versionId == index.Raw);
                }
            }
        }

        /// <summary>
        /// The definitions are read in array order. Each one either fills a full definition or,
        /// when it lacks "kind", only registers its uuid.
        /// </summary>
        static void DeserializeTypeDefinitions(Document document, JsonParser.Object root)
        {
            foreach (var definitionSlot in root.RequireArray("type_definitions"))
            {
                var definition = (JsonParser.Object)definitionSlot;

                // JSON written by some older code that scanned "factory" type definitions could have just a uuid.
                if (definition.HasKey("kind"))
                    DeserializeTypeDefinition(document, definition);
                else
                    DeserializeTypeDefinitionScan(document, definition);
            }
        }

        /// <summary>
        /// The slot must be a JSON string. Text that Guid.TryParse rejects raises
        /// InvalidDataException, and the message quotes the text.
        /// </summary>
        static Guid ParseGuidString(JsonParser.Slot slot)
        {
            var json = ((JsonParser.String)slot).Value;

            if (!Guid.TryParse(json, out var uuid))
                throw new InvalidDataException($"Invalid uuid {json.ToString()}");

            return uuid;
        }

        static Guid DeserializeTypeDefinitionGuid(JsonParser.Object definition)
        {
            definition.RequireKeys(s_definitionItemsScan);

            return definition.RequireGuid("uuid");
        }

        /// <summary>
        /// A uuid-only definition just makes sure an entry for that uuid exists. Its Kind stays
        /// default, which is also how SerializeTypeDefinition recognises it and writes the uuid
        /// alone.
        /// </summary>
        static void DeserializeTypeDefinitionScan(Document document, JsonParser.Object definition)
        {
            document.UpdateOrCreateTypeDefinition(DeserializeTypeDefinitionGuid(definition));
        }

        /// <summary>
        /// UpdateOrCreateTypeDefinition reuses the entry for an existing uuid or creates one, and
        /// the rest of the method writes through the returned ref. Names and the kind-specific part
        /// come first. base_type and interfaces are shared by all kinds. Reference kinds stop
        /// there, enums stop after remote_type, and value and unmanaged kinds go on to the two
        /// serializer flags. A kind outside Reference, Value, Unmanaged and Enum throws
        /// InvalidDataException before any shared part is read.
        /// </summary>
        static void DeserializeTypeDefinition(Document document, JsonParser.Object definition)
        {
            var uuid = definition.RequireGuid("uuid");
            var kind = definition.RequireEnum<TypeDefinitionKind>("kind");

            ref var typeDef = ref document.UpdateOrCreateTypeDefinition(uuid);
            typeDef.Kind = kind;

            // The last argument is true only for Reference-kind definitions.
            DeserializeTypeDefinitionNames(document, definition, ref typeDef, kind is TypeDefinitionKind.Reference);

            switch (kind)
            {
                case TypeDefinitionKind.Reference:
                {
                    DeserializeReferenceTypeDefinition(ref typeDef, definition);
                    break;
                }
                case TypeDefinitionKind.Value:
                case TypeDefinitionKind.Unmanaged:
                {
                    DeserializeValueOrUnmanagedTypeDefinition(ref typeDef, definition);
                    break;
                }
                case TypeDefinitionKind.Enum:
                {
                    DeserializeEnumTypeDefinition(ref typeDef, definition);
                    break;
                }
                default:
                    throw new InvalidDataException(TextValidation.UnknownKind(kind));
            }

            // A base type is read as an ordinary type reference, with a type-parameter count of 0.
            if (definition.HasKey("base_type"))
                typeDef.BaseType = DeserializeTypeReference(document, definition["base_type"]!, 0);

            if (definition.HasKey("interfaces"))
            {
                typeDef.Interfaces = document.AddInterfaceTypeList();
                DeserializeTypeDefinitionInterfaceList(ref typeDef, definition["interfaces"]!);
            }

            // remote_type is never read for Reference kinds, matching SerializeTypeDefinition,
            // which writes it only for non-Reference kinds.
            if (kind == TypeDefinitionKind.Reference)
                return;

            if (definition.HasKey("remote_type"))
            {
                var jsonRemoteType = definition.RequireObject("remote_type");
                // The address is stored as a hex string. SerializeTypeDefinition writes it as "0x"
                // followed by 16 uppercase digits, for example 0x1A becomes "0x000000000000001A".
                typeDef.RemoteTypeAddress = jsonRemoteType.RequireHexUInt64("address");
            }

            if (kind == TypeDefinitionKind.Enum)
                return;

            if (definition.HasKey("is_serializable_object"))
            {
                typeDef.IsSerializableObject = definition.RequireBool("is_serializable_object", out _);
            }

            if (definition.HasKey("is_serializer_default_impl"))
            {
                typeDef.IsSerializerDefaultImpl = definition.RequireBool("is_serializer_default_impl", out _);
            }
        }

        /// <summary>
        /// Only the length of "type_arguments" is kept, as TypeArgCount. On output
        /// SerializeTypeDefinition regenerates the parameter names from the type's name with
        /// GenericParamsWriter. "element_type" is optional. "array_sizes" is required only when
        /// rank_or_arg is nonzero, so rank_or_arg 2 with [3, 4] gives ArraySizes {3, 4}, while
        /// rank_or_arg 0 leaves ArraySizes unset.
        /// </summary>
        static void DeserializeReferenceTypeDefinition(ref TypeDefinition typeDef, JsonParser.Object definition)
        {
            definition.RequireKeys(s_definitionReference);

            var typeParameters = definition.RequireArray("type_arguments");
            // For example, ["T", "U"] gives a TypeArgCount of 2.
            typeDef.TypeArgCount = (uint)typeParameters.Array.Length;
            // Type parameters are only interesting as names.

            if (definition.HasKey("element_type"))
            {
                var jsonElement = definition.RequireObject("element_type");
                typeDef.ElementType = DeserializeTypeReference(typeDef.Document, jsonElement, typeParameters.Array.Length);
            }

            typeDef.RankOrGenericArg = definition.RequireUInt32("rank_or_arg");

            var isMultiDim = typeDef.RankOrGenericArg != 0;
            if (isMultiDim)
            {
                var jsonArraySizes = definition.RequireArray("array_sizes");
                var arraySizes = new uint[jsonArraySizes.Length];
                typeDef.ArraySizes = arraySizes;

                for (var idx = 0; idx < arraySizes.Length; idx++)
                {
                    // Each size is read as a signed 32-bit value and stored as uint.
                    arraySizes[idx] = (uint)jsonArraySizes.RequireInt32(idx);
                }
            }
        }

        /// <summary>
        /// The serializable-object flag is optional, and the fields are read after it.
        /// </summary>
        static void DeserializeValueOrUnmanagedTypeDefinition(ref TypeDefinition typeDef, JsonParser.Object definition)
        {
            definition.RequireKeys(s_definitionValueOrUnmanaged);

            if (definition.HasKey("is_serializable_object"))
            {
                typeDef.IsSerializableObject = definition.RequireBool("is_serializable_object", out _);
            }

            DeserializeFields(ref typeDef, definition);
        }

        /// <summary>
        /// Enum metadata is allocated with one entry more than "raw_values" holds, and that last
        /// entry is set to default. For example, 3 raw values give 4 entries with meta[3] default.
        /// SerializeTypeDefinition loops only to Length - 1, so the extra entry is never written
        /// back out.
        /// </summary>
        static void DeserializeEnumTypeDefinition(ref TypeDefinition typeDef, JsonParser.Object definition)
        {
            definition.RequireKeys(s_definitionEnum);

            var underlyingType = definition.RequireEnum<EnumUnderlyingType>("enum_type");
            typeDef.EnumUnderlyingType = underlyingType;

            var enumMeta = definition.RequireArray("raw_values");
            var count = (uint)enumMeta.Array.Length;

            var document = typeDef.Document;
            var meta = document.Allocate<EnumMetadata>((int)count + 1);
            typeDef.EnumMetadata = meta;
            meta[count] = default;

            for (var idx = 0; idx < count; idx++)
            {
                var jsonMeta = (JsonParser.Object)enumMeta[idx];
                meta[idx] = DeserializeEnumMetadata(underlyingType, jsonMeta);
            }
        }

        /// <summary>
        /// An enum member has a size, a name and a raw value decoded according to the enum's
        /// underlying type.
        /// </summary>
        static EnumMetadata DeserializeEnumMetadata(EnumUnderlyingType underlyingType, JsonParser.Object enumMetaObj)
        {
            enumMetaObj.RequireKeys(s_enumMeta);

            return new EnumMetadata
            {
                Size = enumMetaObj.RequireUInt32("size"),
                Value = DeserializeEnumRawValue(underlyingType, enumMetaObj),
                Name = enumMetaObj.RequireIdentifier("name"),
            };
        }

        /// <summary>
        /// The interface list is an object whose "data" array holds type references. The list is
        /// sized from that array, and each reference is read with a type-parameter count of 0.
        /// </summary>
        static void DeserializeTypeDefinitionInterfaceList(ref TypeDefinition typeDef, JsonParser.Slot interfacesSlot)
        {
            var list = interfacesSlot.AsObject();
            var arr = list.RequireArray("data");
            var document = typeDef.Document;
            typeDef.Interfaces = document.AddTypeReferenceList((uint)arr.Length);

            for (var idx = 0; idx < arr.Length; idx++)
            {
                typeDef.Interfaces.Types[idx] = DeserializeTypeReference(document, arr[idx], 0);
            }
        }

        /// <summary>
        /// Raw values are held as 64-bit patterns. For an Int64 enum, -1 is stored as
        /// 0xFFFFFFFFFFFFFFFF, and the serializers cast it back to long, giving -1 again. Any other
        /// underlying type returns 0 without reading "raw_value".
        /// </summary>
        static ulong DeserializeEnumRawValue(EnumUnderlyingType underlyingType, JsonParser.Object obj)
        {
            switch (underlyingType)
            {
                case EnumUnderlyingType.Int64: return (ulong)obj.RequireInt64("raw_value");
                case EnumUnderlyingType.UInt64: return (ulong)obj.RequireUInt64("raw_value");
                default: return default;
            }
        }

        /// <summary>
        /// An object with a "wk" key is a well-known type. Otherwise it is the guid form: the guid
        /// is resolved through GetOrAddTypeDefinitionReference, each entry of "type_args" is read
        /// recursively into a newly added list, and "rank_or_arg" is copied. For example, a guid
        /// reference whose type_args holds one {"wk", "args"} object yields a one-entry TypeArgs
        /// list holding that well-known reference.
        /// </summary>
        static TypeReference.Raw DeserializeTypeReference(Document document, JsonParser.Slot slot, int typeParameterCount)
        {
            var obj = slot.AsObject();
            if (obj.HasKey("wk"))
                return DeserializeWellKnownTypeReference(slot);

            obj.RequireKeys(s_guidRankOrArg);

            var uuid = obj.RequireGuid("guid");

            var jsonGenericArgs = obj.RequireArray("type_args");
            var genericArgs = document.AddTypeReferenceList((uint)jsonGenericArgs.Array.Length);
            for (var idx = 0; idx < jsonGenericArgs.Array.Length; idx++)
            {
                genericArgs.Types[idx] = DeserializeTypeReference(document, jsonGenericArgs[idx], 0);
            }

            return new TypeReference.Raw
            {
                DefinitionRef = document.GetOrAddTypeDefinitionReference(uuid),
                TypeArgs = genericArgs,
                RankOrGenericArg = obj.RequireUInt32("rank_or_arg"),
            };
        }

        /// <summary>
        /// The "wk" value names the well-known type, and "args" becomes its generic argument or
        /// rank.
        /// </summary>
        static TypeReference.Raw DeserializeWellKnownTypeReference(JsonParser.Slot slot)
        {
            var obj = slot.AsObject();
            obj.RequireKeys(s_args);

            var wk = obj.RequireEnum<WellKnownType>("wk");
            var genericArg = obj.RequireUInt32("args");

            return TypeReference.Raw.CreateWellKnown(wk, genericArg);
        }

        /// <summary>
        /// The path read here is content, then "&lt;&gt;", then element, then element, the same
        /// nesting SerializeContent writes. The root node gets a default parent.
        /// </summary>
        static void DeserializeContent(Document document, JsonParser.Object root)
        {
            var content = root.RequireObject("content");
            var scope = content.RequireObject("<>");
            scope.RequireKeys(s_element);

            var element = scope.RequireObject("element");
            DeserializeNode(document, default, element["element"]);
        }

        /// <summary>
        /// A node is allocated before its contents are read, so children created while filling it
        /// can record node.Location as their parent.
        /// </summary>
        static NodeIndex DeserializeNode(Document document, NodeIndex parent, JsonParser.Slot slot)
        {
            ref var node = ref document.AllocateNode();
            node.Parent = parent;

            DeserializeNodeCore(ref node, slot);
            return node.Location;
        }

        /// <summary>
        /// The node's "type" string chooses the handler. Sequence and Map recurse into children.
        /// BackReference reads the "up" object. Typed decides by its value object and its type
        /// definition: a "wk" key means an inline well-known value, Reference kinds and
        /// serializable objects become typed nodes, and enums keep only the raw value. Any other
        /// typed definition throws InvalidDataException.
        /// </summary>
        static void DeserializeNodeCore(ref Node node, JsonParser.Slot slot)
        {
            var obj = slot.AsObject();

            var document = node.Document;
            var type = obj.RequireEnum<Node.Type>("type");
            switch (type)
            {
                case Node.Type.Sequence:
                case Node.Type.Map:
                {
                    DeserializeSequenceOrMap(ref node, slot);
                    break;
                }
                case Node.Type.BackReference:
                {
                    DeserializeBackReference(ref node, obj["up"]!, obj);
                    break;
                }
                case Node.Type.Typed:
                {
                    var typeSlot = obj["type"]!;
                    var jsonType = DeserializeTypeReference(document, typeSlot, 0);

                    // A "base_type" entry on the node marks it as a base object, which
                    // DeserializeTypedNode handles differently.
                    var isBaseObject = obj["base_type"] != null;
                    var valueSlot = obj["value"];
                    // 'value_type' is the serialized form's type, which we don't care about.
                    var valueObj = valueSlot.AsObject();
                    if (valueObj.HasKey("wk"))
                        DeserializeWellKnownNode(ref node, jsonType.WellKnownType, valueSlot);
                    else if (jsonType.TypeDef.Kind == TypeDefinitionKind.Reference)
                        DeserializeTypedNode(ref node, jsonType, valueObj, isBaseObject);
                    else if (jsonType.TypeDef.IsSerializableObject)
                        DeserializeTypedNode(ref node, jsonType, valueObj, isBaseObject);
                    else if (jsonType.TypeDef.Kind == TypeDefinitionKind.Enum)
                    {
                        valueObj.RequireKeys(s_valueOrRawValue);

                        node.RawValue = DeserializeEnumRawValue(jsonType.TypeDef.EnumUnderlyingType, valueObj);
                    }
                    else
                        throw new InvalidDataException(TextValidation.UnimplementedValueType(document, jsonType.TypeDef));

                    // Whatever the handler set, the node's type must match the declared "type"
                    // string. A mismatch raises InvalidDataException.
                    if (node.NodeType != type)
                        throw new InvalidDataException("Invalid or mismatched typed content.");
                    break;
                }
            }
        }

        /// <summary>
        /// ChildCount is set to the number of JSON entries, and children are created in array order
        /// with this node as their parent.
        /// </summary>
        static void DeserializeSequenceOrMap(ref Node node, JsonParser.Slot slot)
        {
            var document = node.Document;
            var obj = slot.AsObject();
            var children = (JsonParser.Slot[])obj["children"]!.AsArray().Entries;

            node.ChildCount = (uint)children.Length;
            for (var idx = 0uL; idx < (uint)children.Length; idx++)
            {
                if (node.NodeType == Node.Type.Sequence)
                    DeserializeNode(document, node.Location, children[idx]);
                else
                {
                    // A map is serialized as a list with alternating keys and values,
                    // for serializer control and efficiency.
                    // Even indexes (0, 2, 4...) are keys.
                    // Odd indexes (1, 3, 5...) are values.
                    if ((idx & 1) == 0)
                        DeserializeNode(document, node.Location, children[idx]);
                }
            }
        }

        /// <summary>
        /// The "up" object holds a scope array and a non-negative index, and a negative index
        /// throws InvalidDataException. With an empty scope, the node's "Back" object is read
        /// recursively, serving as both the up object and the node object. Otherwise each scope
        /// entry is copied as a uint into newly allocated document scope storage, and the index
        /// becomes JumpIndex. For example, scope [2, 0, 5] with index 1 stores 2, 0, 5 and
        /// JumpIndex 1.
        /// </summary>
        static void DeserializeBackReference(ref Node node, JsonParser.Slot upSlot, JsonParser.Object nodeObject)
        {
            // Resolving the target fragment is done at the end of loading the document.
            var upObject = upSlot.AsObject();
            var jsonUpScope = upObject["scope"]!.AsArray();
            var jsonUpIndex = upObject.RequireInt32("index");

            if (jsonUpIndex < 0)
                throw new InvalidDataException(TextValidation.InvalidBackRefIndex(jsonUpIndex));

            var backRef = node.Document.AddBackReference();
            var jsonArray = jsonUpScope.Array;

            Debug.Check(jsonArray.Length < 256);
            if (jsonArray.Length == 0)
            {
                // Back root
                nodeObject.RequireKeys(s_back);

                var jsonValue = nodeObject["Back"]!;
                DeserializeBackReference(ref node, jsonValue, jsonValue.AsObject());
            }
            else
            {
                Debug.Check(jsonArray.Length > 0);
                var scopeIndex = node.Document.AllocateScope(jsonArray.Length);
                unsafe
                {
                    // fixed pins the first scope entry so the raw pointer stays valid while the
                    // span writes through it. The span covers exactly the count that was passed to
                    // AllocateScope.
                    fixed (uint* first = &node.Document[scopeIndex])
                    {
                        var scope = new Span<uint>(first, jsonArray.Length);
                        for (var idx = 0; idx < scope.Length; idx++)
                            scope[idx] = (uint)jsonArray.RequireInt32(idx);
                    }

                    backRef.JumpIndex = jsonUpIndex;
                }
                backRef.ScopeIndex = scopeIndex;
                nodeObject.RequireKeys(s_down);
            }

            nodeObject.ShortcutFor("down", upSlot);
            node.BackRef = backRef.Location;
        }

        /// <summary>
        /// There are four paths. A multi-dimensional array (rank above 1) builds an array. A
        /// Reference-kind definition either records a base object's type arguments or reads a
        /// single child node. A serializable object reads one child per field. Anything else keeps
        /// only the raw value. The array and base-object paths return early, so only the last two
        /// paths reach the final assignment of NodeType and TypeReference.
        /// </summary>
        static void DeserializeTypedNode(ref Node node, TypeReference.Raw type, JsonParser.Object nodeObject, bool isBaseObject)
        {
            var refRaw = type.TypeDef.Document.GetOrAddTypeDefinitionReference(type.TypeDef.Uuid);
            if (type.ArrayRank > 1)
            {
                var elementTypeRefRaw = type.ElementType.DefinitionRef;
                var elementTypeDef = type.ElementType.TypeDef;
                // Base objects are rejected for multi-dimensional arrays with
                // NotSupportedException.
                if (isBaseObject)
                {
                    throw new NotSupportedException(TextValidation.UnimplementedValueStructure(
                        "base type multi dimension array", type.TypeDef.Document.GetTypeName(type)));
                }

                nodeObject.RequireKeys(s_value);

                var jsonValue = (JsonParser.Object)nodeObject["value"]!;
                // Each key of the "value" object is an index, so {"0": ..., "3": ...} gives the
                // indices [0, 3] in key order.
                var multiDim = jsonValue.Keys;
                var indices = new uint[multiDim.Array.Length];
                var idx = 0uL;
                foreach (var key in multiDim)
                {
                    indices[idx] = key.Name.ToUInt32();
                    idx++;
                }

                var array = node.Document.AddArray(elementTypeRefRaw, indices);
                node.Child = array.Location;

                // arrayItem starts at the first array item and advances one item per key, so items
                // are filled in the same order as the indices.
                ref var arrayItem = ref array.Items[0];
                idx = 0;
                foreach (var key in multiDim)
                {
                    // Non-reference element kinds are read inline as well-known values straight
                    // into the array item. Reference elements must be plain, non-serializable
                    // Reference definitions, and they become child nodes that must turn out Typed
                    // or BackReference.
                    var inlineThis = !elementTypeDef.Kind.IsReferenceType();
                    if (inlineThis)
                        DeserializeWellKnownNode(ref arrayItem, elementTypeDef.Uuid.ToWellKnownType(), key.Value);
                    else
                    {
                        if (elementTypeDef.Kind is not TypeDefinitionKind.Reference || elementTypeDef.IsSerializableObject)
                            throw new InvalidDataException(TextValidation.InvalidDefinitionKind(
                                node.Document, elementTypeDef, TypeDefinitionKind.Reference));

                        var itemIndex = DeserializeNode(node.Document, node.Location, key.Value);

                        ref var itemNode = ref node.Document[itemIndex];
                        if (itemNode.NodeType != Node.Type.Typed && itemNode.NodeType != Node.Type.BackReference)
                            throw new InvalidDataException($"Expected node of type {Node.Type.Typed} but got {itemNode.NodeType.ToString()}.");
                    }

                    idx++;
                    arrayItem = ref node.Document.NextItem(arrayItem, 1);
                }

                return;
            }
            else if (refRaw.TypeDef.Kind == TypeDefinitionKind.Reference)
            {
                // A base object keeps only its type arguments. Exactly TypeArgCount entries are
                // read from "type_args", and the array is not consulted when that count is 0. The
                // rank or argument comes from the definition itself, and returning here keeps that
                // new TypeReference from being replaced at the end of the method.
                if (isBaseObject)
                {
                    // "Base objects" have little type data, but do store their generic type argument information.
                    var objTypeArgs = node.Document.AddTypeReferenceList(type.TypeDef.TypeArgCount);
                    if (type.TypeDef.TypeArgCount > 0)
                    {
                        var jsonArray = nodeObject.RequireArray("type_args");

                        for (var idx = 0; idx < type.TypeDef.TypeArgCount; idx++)
                        {
                            objTypeArgs.Types[idx] = DeserializeTypeReference(node.Document, jsonArray[idx], 0);
                        }
                    }

                    node.TypeReference = new TypeReference.Raw
                    {
                        DefinitionRef = refRaw,
                        TypeArgs = objTypeArgs,
                        RankOrGenericArg = node.Document[refRaw].RankOrGenericArg,
                    };
                    node.NodeType = Node.Type.Typed;
                    return;
                }

                // A non-base reference object has one "value" entry, read as a child node of this
                // node.
                nodeObject.RequireKeys(s_value);

                var jsonValue = nodeObject["value"];
                // Object values are serialized with a type discriminator so that interfaces can store any child type.
                // However for sealed or value types, this isn't necessary and is skipped.
                DeserializeNode(node.Document, node.Location, jsonValue);
            }
            else if (type.TypeDef.IsSerializableObject)
            {
                if (isBaseObject)
                {
                    throw new NotSupportedException(TextValidation.UnimplementedValueStructure(
                        "base type value type", node.Document.GetTypeName(type)));
                }

                nodeObject.RequireKeys(s_value);

                var jsonValue = (JsonParser.Object)nodeObject["value"]!;

                var objMeta = type.TypeDef.Fields;
                var childNodeIndex = node.Document.AllocateChildren(objMeta.Count, type);
                node.Child = childNodeIndex;

                // Doesn't allocate more nodes, but fetch the ref type nodes.
                ref var firstChild = ref node.Document[childNodeIndex];

                for (var idx = 0; idx < objMeta.Count; idx++)
                {
                    ref var childType = ref objMeta[idx].TypeRaw;
                    ref var childTypeDef = ref node.Document[childType.DefinitionRef];

                    ref var child = ref node.Document.NextItem(firstChild, idx);

                    // See if this is an inline value type.
                    if (childTypeDef.Kind.IsInlineValueType() || childTypeDef.Kind == TypeDefinitionKind.Reference)
                    {
                        // For a Reference field whose definition is not a serializable object, the
                        // field's JSON object is read as a content block from its "" entry instead
                        // of as a node.
                        if (childTypeDef.Kind == TypeDefinitionKind.Reference && !childTypeDef.IsSerializableObject)
                        {
                            DeserializeContent(childType.TypeDef.Document, (JsonParser.Object)jsonValue[idx].AsObject()[""]!);
                            continue;
                        }
                        DeserializeNode(childType.TypeDef.Document, child.Location, jsonValue[idx]);
                        continue;
                    }

                    throw new InvalidDataException(TextValidation.UnimplementedValueType(node.Document, childType.TypeDef));
                }
            }
            else
            {
                // The remaining case keeps only the raw value, decoded by the definition's enum
                // underlying type.
                nodeObject.RequireKeys(s_valueOrRawValue);

                node.RawValue = DeserializeEnumRawValue(type.TypeDef.EnumUnderlyingType, nodeObject);
            }

            node.NodeType = Node.Type.Typed;
            node.TypeReference = type;
        }

        /// <summary>
        /// The well-known type chooses both the JSON key and the Node member. Guid, Boolean and the
        /// integer types read "value", while Char, Single, Double and String read "raw_value".
        /// Signed types are read as Int64 and unsigned as UInt64, then narrowed with a cast; in the
        /// default unchecked context a Byte "value" of 300 becomes 44. For SByte, Byte, Int16 and
        /// UInt16, the when BitConverter.IsLittleEndian cases pick a different Node member than
        /// big-endian machines use. An unlisted type throws InvalidOperationException.
        /// </summary>
        static void DeserializeWellKnownNode(ref Node node, WellKnownType type, JsonParser.Slot slot)
        {
            var nodeObject = slot.AsObject();
            nodeObject.RequireKeys(s_valueOrRawValue);

            switch (type)
            {
                case WellKnownType.Guid:
                    node.Uuid = nodeObject.RequireGuid("value");
                    break;
                case WellKnownType.Boolean:
                {
                    // RequireBool returns the flag and also hands back a numeric form, and the
                    // check requires the two to agree. The node stores 1 or 0.
                    var isTrue = nodeObject.RequireBool("value", out var value);
                    node.RawValue = isTrue ? 1uL : 0uL;
                    Debug.Check((value != 0) == isTrue);
                    break;
                }
                case WellKnownType.Char:
                {
                    var v = (char)nodeObject.RequireUInt16("raw_value");
                    node.RawValue = v;
                    break;
                }
                case WellKnownType.SByte when BitConverter.IsLittleEndian:
                    node.Int8_3 = (sbyte)nodeObject.RequireInt64("value");
                    break;
                case WellKnownType.SByte:
                    node.Int8_2 = (sbyte)nodeObject.RequireInt64("value");
                    break;
                case WellKnownType.Int16 when BitConverter.IsLittleEndian:
                    node.Int16_1 = (short)nodeObject.RequireInt64("value");
                    break;
                case WellKnownType.Int16:
                    node.Int16 = (short)nodeObject.RequireInt64("value");
                    break;
                case WellKnownType.Int32:
                    node.Int32 = (int)nodeObject.RequireInt64("value");
                    break;
                case WellKnownType.Int64:
                    node.Int64 = nodeObject.RequireInt64("value");
                    break;
                case WellKnownType.Byte when BitConverter.IsLittleEndian:
                    node.UInt8_3 = (byte)nodeObject.RequireUInt64("value");
                    break;
                case WellKnownType.Byte:
                    node.UInt8_2 = (byte)nodeObject.RequireUInt64("value");
                    break;
                case WellKnownType.UInt16 when BitConverter.IsLittleEndian:
                    node.UInt16_1 = (ushort)nodeObject.RequireUInt64("value");
                    break;
                case WellKnownType.UInt16:
                    node.UInt16 = (ushort)nodeObject.RequireUInt64("value");
                    break;
                case WellKnownType.UInt32:
                    node.UInt32 = (uint)nodeObject.RequireUInt64("value");
                    break;
                case WellKnownType.UInt64:
                    node.UInt64 = nodeObject.RequireUInt64("value");
                    break;
                case WellKnownType.Single:
                    node.Single = nodeObject.RequireFloat("raw_value");
                    break;
                case WellKnownType.Double:
                    node.Double = nodeObject.RequireDouble("raw_value");
                    break;
                case WellKnownType.String:
                    node.String = node.Document.AddString(nodeObject.RequireString("raw_value").ToString());
                    break;
                default:
                    throw new InvalidOperationException(TextValidation.UnknownWellKnownType(type));
            }
        }

        /// <summary>
        /// The top level is written as "{", then the optional "mellaren_metadata" text, then
        /// metadata, then a comma, then type definitions. Content follows, after ",\n", only with
        /// the Content flag. The closing is "}\n". The writers append to the shared context and
        /// pair every Depth increase with a decrease.
        /// </summary>
        public static string Serialize(Document document, TextSerializationOptions options)
        {
            var context = new SContext(document, options);
            var sb = context.Output;

            sb.AppendLine("{");
            if (document.MellarenMetadata is { } text)
            {
                sb.Append("\t\"mellaren_metadata\": ");
                JsonParser.String.Append(sb, text);
                sb.Append(",\n");
            }

            context.Newline();
            SerializeMetadata(ref context);
            sb.Append(",");
            context.Newline();
            SerializeTypeDefinitions(ref context);

            if (options.HasFlag(TextSerializationOptions.Content))
            {
                sb.Append(",\n");
                SerializeContent(ref context);
            }

            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Indentation comes from the tabs that Newline adds for Depth plus the literal tabs in
        /// each string. Each metadata set becomes an object with name, setting_id, set_uuid and a
        /// "data" array. Items in that array are separated by "}, {" inside a single "[{ ... }]".
        /// version_id is written as the item's position, so a set of three items gets 0, 1 and 2,
        /// the values DeserializeMetadata checks against AddItem.
        /// </summary>
        static void SerializeMetadata(ref SContext context)
        {
            var sb = context.Output;

            sb.Append("\t\"metadata\": {");
            context.Depth += 1;
            context.Newline().Append("\t\t\"items\": [");
            context.Depth += 2;

            for (var itemIdx = 0; itemIdx < context.Document.Metadata.Length; itemIdx++)
            {
                context.Newline().Append(itemIdx > 0 ? ", {" : "{");
                context.Newline().Append("\t\t\"name\": ");
                var setName = context.Document.Metadata[itemIdx].SettablesId;
                JsonParser.String.Append(sb, setName.Name);
                sb.Append(',');
                context.Depth += 1;

                context.Newline().Append("\t\t\"setting_id\": ");
                JsonParser.String.Append(sb, setName.SettingId);
                sb.Append(',');

                context.Newline().Append("\t\t\"set_uuid\": ");
                JsonParser.String.Append(sb, setName.SetUuid.ToString());
                sb.Append(',');

                context.Newline().Append("\t\t\"data\": [{");
                context.Depth += 1;
                var metadata = context.Document.Metadata[itemIdx];
                for (var metadataIdx = 0; metadataIdx < metadata.Items.Length; metadataIdx++)
                {
                    var item = metadata.Items[metadataIdx];
                    if (metadataIdx > 0)
                        context.Newline().Append("}, {");
                    context.Newline().Append("\t\"uuid\": ");
                    JsonParser.String.Append(sb, item.Uuid.ToString());
                    sb.Append(',');

                    context.Newline().Append("\t\"version_id\": ");
                    sb.Append(metadataIdx);
                    sb.Append(',');

                    context.Newline().Append("\t\"version\": ");
                    sb.Append(item.Version);
                }
                context.Depth -= 1;
                context.Newline().Append("\t\t}]");
                context.Depth -= 1;
                context.Newline().Append("\t}");
            }

            context.Depth -= 2;
            context.Newline().Append("\t\t]");
            context.Depth -= 1;
            context.Newline().Append("\t}");
        }

        /// <summary>
        /// Every definition is wrapped in braces, and definitions after the first are preceded by
        /// ", {". SerializeTypeDefinition ends most properties with a comma, so one trailing comma
        /// is dropped before the closing brace. A uuid-only definition, written as "uuid": "...",
        /// thereby becomes { "uuid": "..." }.
        /// </summary>
        static void SerializeTypeDefinitions(ref SContext context)
        {
            // NOTE: This function requires this array to already be in order.
            var types = context.Document.TypeDefinitions;

            context.Output.Append("\t\"type_definitions\": [");
            context.Depth += 1;

            for (var idx = 0; idx < types.Length; idx++)
            {
                context.Output.Append(idx != 0 ? ", {" : "{");
                context.Depth += 1;
                context.Newline();
                SerializeTypeDefinition(ref context, ref types[idx]);
                if (context.Output[^1] == ',')
                    context.Output.Length--;
                context.Depth -= 1;

                context.Newline().Append('}');
            }

            context.Depth -= 1;
            context.Newline().Append("\t]");
        }

        /// <summary>
        /// Properties are written in a fixed order, most of them followed by a comma that
        /// SerializeTypeDefinitions trims from the end. The order is uuid, kind, name, remote_type
        /// (for non-Reference kinds except unmanaged serializable objects), base_type and non-empty
        /// interfaces. Reference kinds then add type_arguments, element_type, rank_or_arg and
        /// array_sizes, and stop. Other kinds add is_serializable_object when it is true, then
        /// either the enum data, the variants, the records or the fields.
        /// </summary>
        static void SerializeTypeDefinition(ref SContext context, ref TypeDefinition type)
        {
            var sb = context.Output;
            sb.Append("\t\"uuid\": ");
            JsonParser.String.Append(sb, type.Uuid.ToString());
            sb.Append(",");
            if (type.Kind == default) // known by its uuid only, as DeserializeTypeDefinitionScan reads it
                return;
            context.Newline().Append("\t\"kind\": ");
            sb.Append('"');
            sb.Append(type.Kind.ToString());
            sb.Append("\",");

            if (type.Name is { } name)
            {
                context.Newline().Append("\t\"name\": { \"full\": ");
                JsonParser.String.Append(sb, name);
                sb.Append(" },");
            }

            var unmanagedSerializableObject = type.Kind is TypeDefinitionKind.Unmanaged && type.IsSerializableObject;
            if (type.Kind is not TypeDefinitionKind.Reference)
            {
                if (!unmanagedSerializableObject)
                {
                    context.Newline().Append("\t\"remote_type\": {");
                    sb.Append("\"address\": \"");
                    // The address is always written as 16 uppercase hex digits after "0x", the
                    // form DeserializeTypeDefinition reads back as hex.
                    sb.Append($"0x{type.RemoteTypeAddress:X16}");
                    sb.Append('"');
                    context.Newline().Append("\t}");
                    sb.Append(",");
                }
            }

            if (type.TryGetBaseTypeRef(out var baseType))
            {
                context.Newline().Append("\t\"base_type\": ");
                WriteTypeReference(ref context, baseType);
                sb.Append(",");
            }

            // The var pattern always matches, so the IsEmpty check alone decides whether
            // "interfaces" is written.
            if (type.Interfaces is var interfaces)
            {
                if (!interfaces.IsEmpty)
                {
                    context.Newline().Append("\t\"interfaces\": {");
                    context.Depth += 1;

                    context.Newline().Append("\t\"data\": [");

                    for (var idx = 0; idx < interfaces.Types.Length; idx++)
                    {
                        if (idx > 0)
                            sb.Append(',');
                        context.Depth += 1;
                        context.Newline();
                        WriteTypeReference(ref context, interfaces.Types[idx]);
                        context.Depth -= 1;
                    }
                    context.Newline().Append("\t\t]");
                    context.Depth -= 1;
                    context.Newline().Append("\t}");
                    sb.Append(",");
                }
            }

            if (type.Kind is TypeDefinitionKind.Reference)
            {
                // Type parameters
                {
                    // GenericParamsWriter fills up to TypeArgCount names derived from the type's
                    // name and returns how many it wrote. Only that many are emitted.
                    var genericParams = new string[type.TypeArgCount];
                    var end = GenericParamsWriter.Write((Span<string?>)genericParams, type.Name);

                    context.Newline().Append("\t\"type_arguments\": [");
                    context.Depth += 1;

                    for (var idx = 0; idx < end; idx++)
                    {
                        if (idx > 0)
                            sb.Append(',');
                        context.Newline().Append('"');
                        sb.Append(genericParams[idx]);
                        sb.Append('"');
                    }

                    context.Depth -= 1;
                    context.Newline().Append("\t]");
                    sb.Append(",");
                }

                // Partial abstract syntax tree
                if (type.ElementType is { } element)
                {
                    context.Newline().Append("\t\"element_type\": ");

                    WriteTypeReference(ref context, element);
                    sb.Append(",");
                }

                {
                    context.Newline().Append("\t\"rank_or_arg\": ");
                    sb.Append(type.RankOrGenericArg);

                    if (type.ArraySizes is {} sizes)
                    {
                        sb.Append(",");
                        context.Newline().Append("\t\"array_sizes\": [");
                        context.Depth += 1;

                        for (var idx = 0; idx < sizes.Length; idx++)
                        {
                            if (idx > 0)
                                sb.Append(',');
                            context.Newline().Append(sizes[idx]);
                        }

                        context.Depth -= 1;
                        context.Newline().Append("\t]");
                    }
                }

                return;
            }

            if (type.IsSerializableObject && type.Kind is not TypeDefinitionKind.Reference)
            {
                context.Newline().Append("\t\"is_serializable_object\": ");
                sb.Append(type.IsSerializableObject ? "true" : "false");
                sb.Append(",");
            }

            if (type.Kind is TypeDefinitionKind.Enum)
            {
                context.Newline().Append("\t\"enum_type\": \"");
                sb.Append(type.EnumUnderlyingType.ToString());
                sb.Append("\",");

                context.Newline().Append("\t\"raw_values\": [");
                context.Depth += 1;

                var enumMeta = type.EnumMetadata;
                // The loop stops one short of Length because the last EnumMetadata entry is the
                // default terminator added by DeserializeEnumTypeDefinition.
                for (var idx = 0; idx < enumMeta.Length - 1; idx++)
                {
                    if (idx > 0)
                        sb.Append(',');
                    context.Newline().Append("\t{ \"size\": ");
                    JsonParser.String.Append(sb, enumMeta[idx].Size);
                    sb.Append(", \"raw_value\": ");

                    // An Int64 value is held as a ulong bit pattern, so 0xFFFFFFFFFFFFFFFF is
                    // written as -1. Only Int64 and UInt64 enums can be written, and any other
                    // underlying type throws UnreachableException.
                    switch (type.EnumUnderlyingType)
                    {
                        case EnumUnderlyingType.Int64:
                            JsonParser.String.Append(sb, (long)enumMeta[idx].Value);
                            break;

                        case EnumUnderlyingType.UInt64:
                            JsonParser.String.Append(sb, enumMeta[idx].Value);
                            break;

                        default:
                            throw new UnreachableException();
                    }

                    sb.Append(", \"name\": \"");
                    sb.Append(enumMeta[idx].Name);
                    sb.Append("\" }");
                }

                context.Depth -= 1;
                context.Newline().Append("\t]");
                return;
            }

            if (type.Kind == TypeDefinitionKind.Variant)
            {
                WriteVariants(ref context, ref type);
                return;
            }

            if (type.Kind == TypeDefinitionKind.Record)
                WriteRecords(ref context, ref type);
            else if (type.Fields.Count > 0)
                WriteFields(ref context, ref type);
        }

        /// <summary>
        /// A well-known definition is written as {"wk", "args"}. When its uuid maps to
        /// WellKnownType.Exception, the actual well-known type is taken from the reference instead.
        /// "args" carries RankOrGenericArg only for types that take an argument and is 0 otherwise.
        /// Every other definition uses the guid form, whose type_args are written recursively, one
        /// per line and one tab deeper, or as [] when there are none.
        /// </summary>
        static void WriteTypeReference(ref SContext context, TypeReference.Raw type)
        {
            var sb = context.Output;
            var refDef = context.Document[type.DefinitionRef];

            if (refDef.Kind == TypeDefinitionKind.WellKnown)
            {
                var wk = refDef.Uuid.ToWellKnownType();

                if (wk == WellKnownType.Exception)
                    wk = type.WellKnownType;

                sb.Append("{ \"wk\": \"");
                sb.Append(WellKnownTypeToString(wk));
                sb.Append("\", ");

                if (wk.HasTypeArgument())
                {
                    sb.Append("\"args\": ");
                    sb.Append(type.RankOrGenericArg);
                }
                else
                    sb.Append("\"args\": 0");

                sb.Append(" }");
            }
            else if (type.TypeArgs.ItemCount == 0)
            {
                context.Newline().Append("{ \"guid\": \"");
                sb.Append(refDef.Uuid.ToString());
                sb.Append("\", \"rank_or_arg\": ");
                sb.Append(type.RankOrGenericArg);
                sb.Append(", \"type_args\": [] }");
            }
            else
            {
                var scope = context.Document.GetSpan(type.TypeArgs);

                context.Newline().Append("{ \"guid\": \"");
                sb.Append(refDef.Uuid.ToString());
                sb.Append("\", \"rank_or_arg\": ");
                sb.Append(type.RankOrGenericArg);
                sb.Append(", \"type_args\": [");
                context.Depth += 1;

                var idx = 0;
                foreach (ref var typeArg in scope)
                {
                    if (idx > 0)
                        sb.Append(", ");
                    context.Newline();
                    WriteTypeReference(ref context, typeArg);
                    idx++;
                }

                context.Depth -= 1;
                context.Newline().Append("\t] }");
            }
        }

        /// <summary>
        /// Three types get fixed snake_case names, and every other type is written as its enum
        /// member name.
        /// </summary>
        static string WellKnownTypeToString(WellKnownType type)
        {
            switch (type)
            {
                case WellKnownType.GenericArray:
                    return "array_generic";

                case WellKnownType.ByRef:
                    return "by_ref";

                case WellKnownType.KeyValuePair:
                    return "key_value_pair";
            }

            return type.ToString();
        }

        /// <summary>
        /// Well-known types are written by name, following the same Exception substitution as
        /// WriteTypeReference. When the definition's RankOrGenericArg is above 0, the element
        /// type's friendly name is written instead, and a missing element type falls back to a
        /// default reference. Otherwise the resolver's friendly name is appended.
        /// </summary>
        internal static void WriteFriendlyTypeReference(Document document, StringBuilder output, TypeReference.Raw type)
        {
            ref var typeDef = ref document[type.DefinitionRef];
            if (typeDef.Kind == TypeDefinitionKind.WellKnown)
            {
                var wk = typeDef.Uuid.ToWellKnownType();
                if (wk == WellKnownType.Exception)
                    wk = type.WellKnownType;

                output.Append(WellKnownTypeToString(wk));
                return;
            }

            if (typeDef.RankOrGenericArg is > 0)
            {
                WriteFriendlyTypeReference(document, output, typeDef.ElementType.GetValueOrDefault());
                return;
            }

            output.Append(TypeReferenceResolver.GetFriendlyName(document, type.DefinitionRef));
            if (TryWriteFriendlyTupleName(document, output, ref typeDef, type.TypeArgs))
                return;
        }

        #region Names

        private static bool TryWriteFriendlyTupleName(Document document,
            StringBuilder output, ref TypeDefinition typeDef, TypeReferenceList.Raw typeArgs)
        {
            return false;
        }

        private enum DebugNameParseState
        {
            Regular,
            TypeArgStart,
            TypeArgName,
        }

#endregion

        /// <summary>
        /// Records are written as one array of objects, each with flags, name and type.
        /// </summary>
        static void WriteRecords(ref SContext context, ref TypeDefinition type)
        {
            var sb = context.Output;

            context.Newline().Append("\t\"records\": [{");
            context.Depth += 1;

            var records = type.Records;
            for (var idx = 0; idx < records.Count; idx++)
            {
                if (idx > 0)
                    context.Newline().Append("\t}, {");

                context.Newline().Append("\t\"flags\": ");
                // The flags value is always written from null.
                JsonParser.String.Append(sb, null);
                sb.Append(',');

                context.Newline().Append("\t\"name\": \"");
                sb.Append(records[idx].FieldName);
                sb.Append("\",");

                context.Newline().Append("\t\"type\": ");
                WriteTypeReference(ref context, records[idx].FieldTypeRaw);
            }

            context.Depth -= 1;
            context.Newline().Append("\t}]");
        }

        /// <summary>
        /// Each field object holds offset, flags, name and type. The caller only uses this path
        /// when the definition has at least one field.
        /// </summary>
        static void WriteFields(ref SContext context, ref TypeDefinition type)
        {
            var sb = context.Output;

            context.Newline().Append("\t\"fields\": [{");
            context.Depth += 1;

            var fields = type.Fields;
            for (var idx = 0; idx < fields.Count; idx++)
            {
                if (idx > 0)
                    context.Newline().Append("\t}, {");

                context.Newline().Append("\t\"offset\": ");
                sb.Append(fields[idx].Offset);
                sb.Append(',');

                context.Newline().Append("\t\"flags\": ");
                JsonParser.String.Append(sb, null);
                sb.Append(',');

                context.Newline().Append("\t\"name\": \"");
                sb.Append(fields[idx].Name);
                sb.Append("\",");

                context.Newline().Append("\t\"type\": ");
                WriteTypeReference(ref context, fields[idx].TypeRaw);
            }

            context.Depth -= 1;
            context.Newline().Append("\t}]");
        }

        /// <summary>
        /// Only the variant names are written, one object per variant.
        /// </summary>
        static void WriteVariants(ref SContext context, ref TypeDefinition type)
        {
            var sb = context.Output;
            var variants = type.Variants;

            context.Newline().Append("\t\"variants\": [{");
            context.Depth += 1;

            for (var idx = 0; idx < variants.Count; idx++)
            {
                if (idx > 0)
                    context.Newline().Append("\t}, {");

                context.Newline().Append("\t\"name\": \"");
                sb.Append(variants[idx].Name);
                sb.Append('"');
            }

            context.Depth -= 1;
            context.Newline().Append("\t}]");
        }

        /// <summary>
        /// The nesting written here is content, "&lt;&gt;", element, then element, with a fixed
        /// "flags" string alongside. It is the same path DeserializeContent follows. Without a
        /// RootIndex the element is written as null.
        /// </summary>
        static void SerializeContent(ref SContext context)
        {
            context.Output.Append("\t\"content\": { \"<>\": {");
            context.Depth += 2;

            var sb = context.Output;

            context.Newline().Append("\t\"element\": { \"element\": ");
            context.Depth += 1;
            if (context.Document.RootIndex is { } index)
                SerializeNode(ref context, ref context.Document[index]);
            else
                sb.Append("null");
            context.Depth -= 1;

            sb.Append(",");
            context.Newline().Append("\t\"flags\": \"SerializeContent|Significant\"");
            context.Depth -= 2;
            context.Newline().Append("\t} } }");
        }

        /// <summary>
        /// Every node opens with {"type":"&lt;NodeType&gt;". Value, Sequence and Map nodes are
        /// closed here, Typed nodes are closed by SerializeTypedNode, and back references close
        /// themselves with " } }". A back reference writes JumpIndex as "index" and its stored
        /// scope entries as "scope". For example, JumpIndex 1 with scope 2, 0, 5 gives "up": {
        /// "index": 1, "scope": [2,0,5] }, the shape DeserializeBackReference reads.
        /// </summary>
        static void SerializeNode(ref SContext context, ref Node node)
        {
            var sb = context.Output;
            sb.Append("{\"type\":\"");
            sb.Append(node.NodeType.ToString());
            sb.Append('"');

            switch (node.NodeType)
            {
                case Node.Type.Value:
                case Node.Type.Sequence:
                case Node.Type.Map:
                {
                    SerializeValueNode(ref context, ref node);
                    sb.Append('}');
                    break;
                }

                case Node.Type.Typed:
                {
                    SerializeTypedNode(ref context, ref node);
                    break;
                }

                case Node.Type.BackReference:
                {
                    const int up = 0;
                    var backRef = context.Document[node.BackRef];

                    sb.Append(",\"up\": { \"index\": ");
                    var scope = context.Document.GetSpan(backRef.ScopeIndex, up);
                    sb.Append(backRef.JumpIndex);
                    sb.Append(", \"scope\": [");

                    for (var idx = up; idx < scope.Length; idx++)
                    {
                        if (idx > 0)
                            sb.Append(',');
                        sb.Append(scope[idx]);
                    }

                    sb.Append("]");

                    sb.Append(" } }");

                    break;
                }
            }
        }

        /// <summary>
        /// "value" is always an empty {} for a map or [] otherwise, and the node's content goes
        /// under "children". For a map, the linked children are counted and half that count is
        /// compared with ChildCount: 6 linked children with ChildCount 3 pass, while ChildCount 6
        /// logs a warning. Children are walked along Next links until an empty location, and they
        /// are separated by ", ".
        /// </summary>
        static void SerializeValueNode(ref SContext context, ref Node node)
        {
            var sb = context.Output;

            sb.Append(",\"value\":");
            context.Depth += 1;

            if (node.NodeType == Node.Type.Map)
                sb.Append("{}");
            else
                sb.Append("[]");

            context.Depth -= 1;

            if (node.NodeType == Node.Type.Map)
            {
                var mapChildren = context.Document.NavigateNodeInternal(node.Child, n => n.Next.Index, n => !n.Location.IsEmpty);
                var totalCount = 0;
                foreach (var item in mapChildren)
                    totalCount++;

                if (totalCount / 2 != node.ChildCount)
                    Debug.LogWarning($"Map node at {node.Location.Index} has invalid child count {node.ChildCount}, should be {totalCount}");
            }

            // A sequence's items, or a map's keys and values in turn, are written as its children.
            {
                var arrayChildren = context.Document.NavigateNodeInternal(node.Child, n => n.Next.Index, n => !n.Location.IsEmpty);
                using var enumerator = arrayChildren.GetEnumerator();
                if (!enumerator.MoveNext())
                {
                    // Empty array. Child nodes are invalid but present.
                    sb.Append(", \"children\": [ ]");
                    return;
                }

                sb.Append(", \"children\": [");
                context.Depth += 1;

                var child = enumerator.Current.node;
                SerializeNode(ref context, ref child);
                while (enumerator.MoveNext())
                {
                    sb.Append(", ");
                    child = enumerator.Current.node;
                    SerializeNode(ref context, ref child);
                }

                context.Depth -= 1;
                sb.Append("]");
            }
        }

        /// <summary>
        /// A Reference definition that is not a serializable object writes its single child as
        /// "value". Serializable objects that have a base type write "base_type". The remaining
        /// Reference case, which is only reached for serializable objects, writes any type_args and
        /// then either the member array or the one child node. Other serializable objects write
        /// their children as an array, enums write "raw_value", and any other definition throws
        /// InvalidDataException.
        /// </summary>
        static void SerializeTypedNode(ref SContext context, ref Node node)
        {
            var sb = context.Output;
            context.Depth += 1;

            ref var nodeTypeDef = ref context.Document[node.TypeReference.DefinitionRef];

            sb.Append(", \"type\": ");
            WriteTypeReference(ref context, node.TypeReference);

            if (nodeTypeDef.Kind is TypeDefinitionKind.Reference && !nodeTypeDef.IsSerializableObject)
            {
                context.Newline().Append($",\"value\":");

                SerializeNode(ref context, ref context.Document[node.Child]);
            }
            else
            {
                var baseType = nodeTypeDef.BaseType;
                if (nodeTypeDef.IsSerializableObject && baseType is not null)
                {
                    sb.Append(", \"base_type\": ");
                    WriteTypeReference(ref context, baseType.Value);
                }

                if (nodeTypeDef.Kind is TypeDefinitionKind.Reference)
                {
                    sb.Append(",");

                    // For base types, store the type arg reference again.
                    // Otherwise it's redundant and stored at the parent node.
                    var typeArgs = context.Document.GetSpan(node.TypeReference.TypeArgs);
                    // type_args is written only when there are any. Its "]," closes the array and
                    // also separates it from the "value" key that follows.
                    if (typeArgs.Length > 0)
                    {
                        sb.Append("\"type_args\": [");
                        context.Depth += 1;

                        for (var idx = 0; idx < typeArgs.Length; idx++)
                        {
                            if (idx > 0)
                                sb.Append(", ");
                            context.Newline();
                            WriteTypeReference(ref context, typeArgs[idx]);
                        }

                        context.Depth -= 1;
                        sb.Append("],");
                    }

                    context.Newline().Append("\"value\":");
                    if (node.Kind.IsInTypeInstanceList())
                        WriteChildArray(ref context, ref node); // an object's members
                    else
                        SerializeNode(ref context, ref context.Document[node.Child]);
                }
                else if (nodeTypeDef.IsSerializableObject)
                {
                    sb.Append(", \"value\":");

                    WriteChildArray(ref context, ref node);
                }
                else if (nodeTypeDef.Kind == TypeDefinitionKind.Enum)
                {
                    switch (nodeTypeDef.EnumUnderlyingType)
                    {
                        case EnumUnderlyingType.Int64:
                            // The node's Int64 is passed as its bit pattern, and
                            // SerializeEnumValue casts it back to long for output.
                            SerializeEnumValue(ref context, EnumUnderlyingType.Int64, (ulong)node.Int64);
                            break;
                        case EnumUnderlyingType.UInt64:
                            SerializeEnumValue(ref context, EnumUnderlyingType.UInt64, node.UInt64);
                            break;
                        default:
                            throw new UnreachableException();
                    }
                }
                else
                {
                    throw new InvalidDataException(TextValidation.UnimplementedValueType(context.Document, nodeTypeDef));
                }
            }

            context.Depth -= 1;
            sb.Append("}");
        }

        /// <summary>
        /// Int64 values are cast back from their ulong bit pattern to long, so negative values are
        /// written with their sign, while UInt64 values are written unchanged.
        /// </summary>
        static void SerializeEnumValue(ref SContext context, EnumUnderlyingType underlyingType, ulong rawValue)
        {
            var sb = context.Output;
            sb.Append(",\"raw_value\": ");
            switch (underlyingType)
            {
                case EnumUnderlyingType.Int64:
                {
                    sb.Append((long)rawValue);
                    break;
                }

                case EnumUnderlyingType.UInt64:
                {
                    sb.Append(rawValue);
                    break;
                }
            }
        }

        /// <summary>
        /// Writes the Back form of a back reference. Its index is the JumpIndex of the document
        /// entry at Scopes.Depth, and its scope is the given target scope, separated by commas.
        /// </summary>
        static void SerializeBackRef(ref SContext context, ReadOnlySpan<uint> targetScope)
        {
            var sb = context.Output;

            sb.Append("{");
            context.Depth += 1;

            context.Newline().Append("\"Back\": { \"index\": ");
            sb.Append(context.Document[context.Scopes.Depth].JumpIndex);
            sb.Append(", ");

            context.Newline().Append("\"scope\": [");
            for (var idx = 0; idx < targetScope.Length; idx++)
            {
                if (idx > 0)
                    sb.Append(", ");
                sb.Append(targetScope[idx]);
            }

            sb.Append("]");

            context.Depth -= 1;
            context.Newline().Append("}");
        }

        /// <summary>
        /// Children are reached by following Next links from node.Child until an empty location.
        /// With no children the output is just "[]", while otherwise the first child starts on a
        /// new line and later children are separated by ", ".
        /// </summary>
        static void WriteChildArray(ref SContext context, ref Node node)
        {
            var sb = context.Output;
            sb.Append("[");
            context.Depth += 1;

            var children = context.Document.NavigateNodeInternal(node.Child, n => n.Next.Index, n => !n.Location.IsEmpty);

            using var enumerator = children.GetEnumerator();
            if (!enumerator.MoveNext())
            {
                context.Depth -= 1;
                sb.Append("]");
                return;
            }

            var child = enumerator.Current.node;
            context.Newline();
            SerializeNode(ref context, ref child);

            while (enumerator.MoveNext())
            {
                sb.Append(", ");
                child = enumerator.Current.node;
                SerializeNode(ref context, ref child);
            }

            context.Depth -= 1;
            context.Newline().Append("]");
        }

        /// <summary>
        /// Sequences and maps share the same child-array form, keys and values of a map being
        /// ordinary children in turn.
        /// </summary>
        static void WriteSequenceNode(ref SContext context, ref Node node)
        {
            WriteChildArray(ref context, ref node);
        }

        static void WriteMapNode(ref SContext context, ref Node node)
        {
            WriteChildArray(ref context, ref node);
        }

        #region Common

        internal static void AppendGuid(ref Guid guid, StringBuilder sb) => JsonParser.String.Append(sb, guid.ToString());

        internal static void AppendTypeDefinitionKind(ref TypeDefinitionKind target, StringBuilder sb)
        {
            sb.Append('"');
            sb.Append(target.ToString());
            sb.Append('"');
        }

        internal static void AppendEnumUnderlyingType(ref EnumUnderlyingType underlying, StringBuilder sb)
        {
            sb.Append('"');
            sb.Append(underlying.ToString());
            sb.Append('"');
        }

        internal static void AppendWellKnownType(ref WellKnownType type, StringBuilder sb)
        {
            sb.Append('"');
            sb.Append(type.ToString());
            sb.Append('"');
        }

        /// <summary>
        /// The character itself is written, then a quote, a comma and a space, then the character's
        /// code as an int; for example 'A' is followed by 65.
        /// </summary>
        internal static void AppendChar(ref char c, StringBuilder sb)
        {
            sb.Append(c);
            sb.Append(@""", ");
            var v = (int)c;
            JsonParser.String.Append(sb, v);
        }
        
#endregion

        /// <summary>
        /// The serializers pass this mutable struct by ref, so that Depth changes made by one
        /// writer are seen by the next. A copy would carry its own Depth. Output is a single
        /// StringBuilder that all the writers append to.
        /// </summary>
        struct SContext
        {
            public Scopes Scopes;
            public readonly Document Document;
            public readonly TextSerializationOptions Options;
            public readonly StringBuilder Output;
            public int Depth;
            /// <summary>
            /// One bit per document node, indexed by node location and sized from NodeCount when
            /// the context is created.
            /// </summary>
            private readonly BitArray m_isSerialized;

            public SContext(Document document, TextSerializationOptions options)
            {
                Document = document;
                Options = options;
                Output = new StringBuilder();
                Depth = 0;
                Scopes = new Scopes();
                m_isSerialized = new BitArray(document.NodeCount);
            }

            /// <summary>
            /// A newline followed by one tab per Depth level, so Depth 2 gives "\n\t\t". The
            /// builder is returned so the caller can chain Append.
            /// </summary>
            public StringBuilder Newline() => Output.Append('\n').Append('\t', Depth);

            /// <summary>
            /// Marks the node and returns its earlier mark, so the first call for a node returns
            /// false and any later call returns true. BitArray's indexer throws
            /// ArgumentOutOfRangeException for an index at or beyond the NodeCount the context was
            /// created with.
            /// </summary>
            public bool InsertNodeAsSerialized(ref Node node)
            {
                var oldValue = m_isSerialized[node.Location.Index];
                m_isSerialized[node.Location.Index] = true;
                return oldValue;
            }
        }
    }
}
