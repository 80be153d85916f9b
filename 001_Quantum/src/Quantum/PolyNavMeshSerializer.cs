/*
 * Reuses MeshSerializer's shape for PolyNavMesh by overriding its three public members, each
 * conversion returning null, while the inherited FromJsonInternal stays as the base class defines
 * it.
 */
using System;
using JetBrains.Annotations;
using Quantum.Collections;
using SimpleJson;

namespace Quantum {
  using UnityEngine.Scripting;
  
  /// <summary>
  /// SimpleJson custom serializer/deserializer for <c>PolyNavMesh</c> type.
  /// </summary>
  public sealed class PolyNavMeshSerializer : MeshSerializer {
    
    public override System.Type SerializeType() {
      return typeof(PolyNavMesh);
    }

    public override JsonObject ToJson(object o) {
      return null;
    }

    public override object FromJson(JsonObject json) {
      return null;
    }
  }
}
