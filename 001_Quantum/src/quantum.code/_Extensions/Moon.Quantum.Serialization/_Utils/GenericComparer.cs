namespace Moon {
  using System;
  using System.Collections.Generic;
  using System.Runtime.CompilerServices;

  internal static class GenericComparer
  {
    internal static IComparer<T> CreateDefault<T>()
    {
      return null;
    }
    
    public sealed class InterfaceBasedComparer<T> : IComparer<T>
    {
      public int Compare(T x, T y)
      {
        return 0;
      }
    }
    
    public sealed class ReinterpretedComparer<T, TComparable> : IComparer<T> 
      where TComparable : IComparable<TComparable>
    {
      public int Compare(T x, T y)
      {
        return 0;
      }
    }

    private struct FixedSize16 : IComparable<FixedSize16>
    {
      public ulong A, B;

      public int CompareTo(FixedSize16 other)
      {
        return 0;
      }
    }

    private sealed class BytesComparer<T> : IComparer<T>
    {
      public int Compare(T x, T y)
      {
        return 0;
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
    }
  }
}
