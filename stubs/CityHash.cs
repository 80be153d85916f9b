// Stand-in for the native CityHash library's CityHash32(byte*, int) (no registry serves it), called by Moon.Utils.BitwiseComparer.GetHashCode:
// a real 32-bit hash of the bytes, handed on to System.IO.Hashing's XxHash32 (so the values differ from CityHash's own).
using System;
using System.IO.Hashing;

public static class CityHash
{
    public static unsafe int CityHash32(byte* data, int length) => (int)XxHash32.HashToUInt32(new ReadOnlySpan<byte>(data, length));
}
