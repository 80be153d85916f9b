/*
 * Chooses one comparer per type T and caches it in GenericComparer<T>.Default, whose static
 * constructor calls CreateDefault once for each closed T. The order of the checks matters. A
 * type's own IComparable<T> wins. Types holding references fall back to the framework default.
 * Other values are compared through their raw bytes, as a number where their size allows,
 * otherwise byte by byte.
 */
namespace Moon {
  using System;
  using System.Collections.Generic;
  using System.Runtime.CompilerServices;

  internal static class GenericComparer
  {
    // Comparable types compare through their interface; plain unmanaged values by their bytes, as the widest
    // unsigned number of their size where there is one; anything else as Comparer<T>.Default does.
    internal static IComparer<T> CreateDefault<T>()
    {
      // This check comes first, so an unmanaged struct that implements IComparable<T> uses its own
      // ordering, not its bytes.
      if (typeof(IComparable<T>).IsAssignableFrom(typeof(T)))
        return new InterfaceBasedComparer<T>();
      // Reading the bytes of a reference would compare addresses, not contents, so such types skip
      // the reinterpreting comparers.
      if (RuntimeHelpers.IsReferenceOrContainsReferences<T>())
        return Comparer<T>.Default;
      // A struct of two ints has size 8 and is compared as one ulong, so fields are ordered by the
      // number their bytes form in machine byte order, not field by field.
      switch (Unsafe.SizeOf<T>())
      {
        case 1: return new ReinterpretedComparer<T, byte>();
        case 2: return new ReinterpretedComparer<T, ushort>();
        case 4: return new ReinterpretedComparer<T, uint>();
        case 8: return new ReinterpretedComparer<T, ulong>();
        case 16: return new ReinterpretedComparer<T, FixedSize16>();
        default: return new BytesComparer<T>();
      }
    }
    
    public sealed class InterfaceBasedComparer<T> : IComparer<T>
    {
      public int Compare(T x, T y)
      {
        // A null x sorts before a non-null y and equals a null y; a non-null x is left to its own
        // CompareTo, even when y is null.
        return x == null ? (y == null ? 0 : -1) : ((IComparable<T>)x).CompareTo(y);
      }
    }
    
    public sealed class ReinterpretedComparer<T, TComparable> : IComparer<T> 
      where TComparable : IComparable<TComparable>
    {
      public int Compare(T x, T y)
      {
        return Unsafe.As<T, TComparable>(ref x).CompareTo(Unsafe.As<T, TComparable>(ref y));
      }
    }

    private struct FixedSize16 : IComparable<FixedSize16>
    {
      public ulong A, B;

      public int CompareTo(FixedSize16 other)
      {
        // A decides first and B only breaks ties, so A acts as the high half of a 128-bit number.
        return A != other.A ? A.CompareTo(other.A) : B.CompareTo(other.B);
      }
    }

    private sealed class BytesComparer<T> : IComparer<T>
    {
      public int Compare(T x, T y)
      {
        var size = Unsafe.SizeOf<T>();
        // Both spans have the same size, so the result is set by the first differing byte; a
        // 3-byte struct, say, is compared byte by byte in memory order.
        return System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<T, byte>(ref x), size)
          .SequenceCompareTo(System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<T, byte>(ref y), size));
      }
    }
  }
}

namespace Moon {
  using System.Collections.Generic;

  public static class GenericComparer<T>
  {
    public static readonly IComparer<T> Default;

    static GenericComparer() {
      Default = GenericComparer.CreateDefault<T>();
    }
  }
}
