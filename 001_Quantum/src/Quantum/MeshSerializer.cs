/*
 * Reports Mesh as its handled type to SimpleJson, with every member virtual so a subclass can swap
 * the type and the conversions. ToJson and FromJson return null, and the protected
 * FromJsonInternal has an empty body.
 */
using System;
using JetBrains.Annotations;
using Quantum.Collections;
using SimpleJson;

namespace Quantum {
  using UnityEngine.Scripting;
  
  /// <summary>
  /// SimpleJson custom serializer/deserializer for <c>Mesh</c> type.
  /// </summary>
  [UsedImplicitly]
  public class MeshSerializer : ICustomJsonSerializer {
    
    public virtual System.Type SerializeType() {
      return typeof(Mesh);
    }

    public virtual JsonObject ToJson(object o) {
      return null;
    }

    public virtual object FromJson(JsonObject json) {
      return null;
    }

    [ModifiesGlobals]
    protected virtual void FromJsonInternal(JsonObject json, object target)
    {
    }
  }
}
