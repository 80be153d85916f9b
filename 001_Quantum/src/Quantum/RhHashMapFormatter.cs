/*
 * Moves HashMap contents in and out of a MessagePack byte buffer as raw memory rather than as
 * MessagePack-encoded values. Serialize writes an 8-byte capacity header followed by both backing
 * arrays. Deserialize checks that header against the bytes left before allocating a map of that
 * capacity and copying the arrays back.
 */
using System;
using System.Runtime.CompilerServices;
using MessagePack;
using MessagePack.Formatters;
using Quantum.Collections;
using UnityEngine.Scripting;

namespace Quantum {
  /// <summary>
  /// MessagePack serializer for <c>HashMap</c> type.
  /// </summary>
  public sealed class RhHashMapFormatter<TValueType> : IMessagePackFormatter<HashMap<TValueType>> where TValueType : unmanaged {
    
    /// <summary>Writes the raw layout <see cref="Deserialize"/> reads: the capacity, then the keys, then the values.</summary>
    public unsafe int Serialize(ref byte[] bytes, int offset, HashMap<TValueType> value, IFormatterResolver formatterResolver) {
      // A null or invalid map writes only a zero header of 8 bytes.
      var capacity = value != null && value._isValid ? (ulong)value.Capacity : 0;
      // Example: capacity 16 with a 4-byte TValueType gives 8 + 16 * 12 = 200 bytes.
      var length   = sizeof(ulong) + (int)capacity * (sizeof(ulong) + sizeof(TValueType));
      MessagePackBinary.EnsureCapacity(ref bytes, offset, length);
      fixed (byte* start = &bytes[offset]) {
        *(ulong*)start = capacity;
        if (capacity > 0) {
          Buffer.MemoryCopy(value._keys, start + sizeof(ulong), capacity * sizeof(ulong), capacity * sizeof(ulong));
          Buffer.MemoryCopy(value._values, start + sizeof(ulong) + capacity * sizeof(ulong), capacity * (ulong)sizeof(TValueType), capacity * (ulong)sizeof(TValueType));
        }
      }
      return length;
    }

    /// <inheritdoc/>
    public unsafe HashMap<TValueType> Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize) {
      if (offset < 0 || offset > bytes.Length - sizeof(ulong)) {
        throw new ArgumentOutOfRangeException(nameof(offset));
      }
      fixed (byte* start = bytes) {
        var bptr     = start + offset;
        var ptr      = bptr;
        var capacity = *(ulong*)ptr;
        ptr += sizeof(ulong);
        var available = (ulong)(bytes.Length - offset - sizeof(ulong));
        // Rejects headers the remaining bytes cannot hold. With 100 bytes after the header and a
        // 4-byte value, any capacity above 8 throws.
        if (capacity > int.MaxValue || capacity > available / (ulong)(sizeof(ulong) + sizeof(TValueType))) {
          throw new InvalidOperationException("Serialized HashMap capacity exceeds the available data.");
        }
        var hashmap                    = new HashMap<TValueType>((int)capacity);
        if (capacity > 0) {
          Buffer.MemoryCopy(ptr, hashmap._keys, capacity * sizeof(ulong), capacity * sizeof(ulong));
          ptr += capacity * sizeof(ulong);
          Buffer.MemoryCopy(ptr, hashmap._values, capacity * (ulong)sizeof(TValueType), capacity * (ulong)sizeof(TValueType));
          ptr += capacity * (ulong)sizeof(TValueType);
          // Only a non-empty map is marked valid here, so a zero header, as written for a null or
          // invalid map, comes back without _isValid set by this code.
          hashmap._isValid = true;
        }
        
        // Equals Serialize's length for the same capacity and value type.
        readSize = (int)(ptr - bptr);
        return hashmap;
      }
    }
  }
}
