/*
 * Names PolyNavMeshData as its type for SimpleJson, and the sealed class returns null from ToJson
 * and FromJson for any input, so it neither writes nor rebuilds data.
 */
using System;
using JetBrains.Annotations;
using Quantum.Collections;
using SimpleJson;

namespace Quantum {
  using UnityEngine.Scripting;
  
  /// <summary>
  /// SimpleJson custom serializer/deserializer for <c>PolyNavMeshData</c> type.
  /// </summary>
  [UsedImplicitly]
  public sealed class PolyNavMeshDataSerializer : ICustomJsonSerializer {
    
    public System.Type SerializeType() {
      return typeof(PolyNavMeshData);
    }

    public JsonObject ToJson(object o) {
      return null;
    }

    public object FromJson(JsonObject json) {
      return null;
    }
  }
}
