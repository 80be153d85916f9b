/*
 * Reports MeshData as its handled type to SimpleJson via SerializeType, and both conversion
 * methods ignore their argument and return null, so a round trip yields null.
 */
using System;
using JetBrains.Annotations;
using Quantum.Collections;
using SimpleJson;

namespace Quantum {
  using UnityEngine.Scripting;
  
  /// <summary>
  /// SimpleJson custom serializer/deserializer for <c>MeshData</c> type.
  /// </summary>
  [UsedImplicitly]
  public class MeshDataSerializer : ICustomJsonSerializer {
    
    public System.Type SerializeType() {
      return typeof(MeshData);
    }

    public JsonObject ToJson(object o) {
      return null;
    }

    public object FromJson(JsonObject json) {
      return null;
    }
  }
}
