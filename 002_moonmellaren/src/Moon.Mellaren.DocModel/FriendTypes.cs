namespace Moon.Mellaren.DocModel;

// Types that TypeDefinition names as friends ([Friend(typeof(...))]); no file here calls a member of them.
static class BinarySerialization { }

/// <summary>
/// This type and the others here have no members, so they carry no state.
/// </summary>
struct DerivedTypesIter { }

struct TypedNodeIter { }

static class TypeDefinitionExtensions { }
