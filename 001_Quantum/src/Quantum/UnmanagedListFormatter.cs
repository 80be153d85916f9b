/*
 * Adapts UnmanagedList to MessagePack's formatter interface by passing both directions straight to
 * UnmanagedListSerializer. Serialize returns the byte count ToByteArray reports, and Deserialize
 * forwards the offset and hands back its readSize, with the resolver never used.
 */
using MessagePack;
using MessagePack.Formatters;
using Quantum.Collections;
using UnityEngine.Scripting;

namespace Quantum {
  /// <summary>
  /// MessagePack serializer for <c>UnmanagedList</c> type.
  /// </summary>
  public sealed class UnmanagedListFormatter<TValueType> : IMessagePackFormatter<UnmanagedList<TValueType>> where TValueType : unmanaged {
    
    public int Serialize(ref byte[] bytes, int offset, UnmanagedList<TValueType> value, IFormatterResolver formatterResolver) {
      return UnmanagedListSerializer.ToByteArray(value, ref bytes, offset);
    }

    /// <inheritdoc/>
    public UnmanagedList<TValueType> Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize) {
      return UnmanagedListSerializer.FromByteArray<TValueType>(bytes, offset, out readSize);
    }
  }
}
