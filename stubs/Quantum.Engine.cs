// Stand-in for the Photon Quantum engine types the game's formatters name (host engine, not served by any registry).
namespace Quantum
{
    public struct EntityRef { public int Index, Version; }
    public struct PlayerRef { public int _index; }
    public struct AssetGuid { public long Value; }
    public struct AssetRef<T> { public AssetGuid Id; }
    public struct QBoolean { public int Value; }
    /// <summary>Base of the game's assets; a reference to one is its guid.</summary>
    public abstract class AssetObject { public AssetGuid Guid; }
    public interface ICustomJsonSerializer
    {
        System.Type SerializeType();
        SimpleJson.JsonObject ToJson(object o);
        object FromJson(SimpleJson.JsonObject json);
    }
    [System.AttributeUsage(System.AttributeTargets.All)]
    public sealed class ModifiesGlobalsAttribute : System.Attribute { }
    public class Mesh { public class DynamicData { } }
    public class MeshData { }
    public class PolyNavMesh : Mesh { }
    public class PolyNavMeshData { }
}

namespace Quantum.Core
{
    public class GenericStorageData { }
}

namespace Quantum.Collections
{
    /// <summary>Robin-hood hash map over unmanaged memory: keys and values in two native arrays of <c>capacity</c> slots.</summary>
    public unsafe sealed class HashMap<T> where T : unmanaged
    {
        public ulong* _keys;
        public T* _values;
        public bool _isValid;
        public readonly int Capacity;

        public HashMap(int capacity)
        {
            Capacity = capacity;
            _keys = (ulong*)System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)capacity, sizeof(ulong));
            _values = (T*)System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)capacity, (nuint)sizeof(T));
        }

        ~HashMap()
        {
            System.Runtime.InteropServices.NativeMemory.Free(_keys);
            System.Runtime.InteropServices.NativeMemory.Free(_values);
        }
    }

    public sealed class UnmanagedList<T> where T : unmanaged
    {
        public T[] Items = System.Array.Empty<T>();
        public int Count => Items.Length;
    }

    public static class UnmanagedListSerializer
    {
        /// <summary>Reads an Int32 count, then that many raw values.</summary>
        public static unsafe UnmanagedList<T> FromByteArray<T>(byte[] bytes, int offset, out int readSize) where T : unmanaged
        {
            var count = System.BitConverter.ToInt32(bytes, offset);
            var items = new T[count];
            var length = count * sizeof(T);
            System.Runtime.InteropServices.MemoryMarshal.Cast<byte, T>(new System.ReadOnlySpan<byte>(bytes, offset + sizeof(int), length)).CopyTo(items);
            readSize = sizeof(int) + length;
            return new UnmanagedList<T> { Items = items };
        }

        /// <summary>Writes what <see cref="FromByteArray"/> reads.</summary>
        public static int ToByteArray<T>(UnmanagedList<T> list, ref byte[] bytes, int offset) where T : unmanaged
        {
            var data = System.Runtime.InteropServices.MemoryMarshal.AsBytes(new System.ReadOnlySpan<T>(list.Items));
            MessagePack.MessagePackBinary.EnsureCapacity(ref bytes, offset, sizeof(int) + data.Length);
            System.BitConverter.TryWriteBytes(new System.Span<byte>(bytes, offset, sizeof(int)), list.Count);
            data.CopyTo(new System.Span<byte>(bytes, offset + sizeof(int), data.Length));
            return sizeof(int) + data.Length;
        }
    }
}

namespace SimpleJson
{
    public class JsonObject : System.Collections.Generic.Dictionary<string, object> { }
}
