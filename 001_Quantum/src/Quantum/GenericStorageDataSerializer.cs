/*
 * Ties SimpleJson's custom-serializer hook to GenericStorageData through SerializeType, while
 * ToJson and FromJson both return null whatever they are given, so neither direction produces
 * data.
 */
using System;
using JetBrains.Annotations;
using SimpleJson;

namespace Quantum {
  using Core;
  using UnityEngine.Scripting;

  /// <summary>
  /// SimpleJson custom serializer/deserializer for <c>GenericStorageData</c> type.
  /// </summary>
  [UsedImplicitly]
  public class GenericStorageDataSerializer : ICustomJsonSerializer {
    
    public System.Type SerializeType() {
      return typeof(GenericStorageData);
    }

    public JsonObject ToJson(object o) {
      return null;
    }

    public object FromJson(JsonObject root) {
      return null;
    }
  }
}
