/*
 * Reads little-endian integers, 7-bit variable-length integers and length-prefixed spans from the
 * front of a byte span, and hands back the value and the bytes after it. Instead of throwing, they
 * return false when the input is too short or a length is out of range, so callers can chain reads
 * with &&.
 */
using System;
using System.Buffers.Binary;

namespace Moon.Mellaren;

/// <summary>
/// Splits a little-endian span into a leading value and the rest; false when the span ends too early.
/// </summary>
static class SliceExtensions {
	public static bool SliceU8(this ReadOnlySpan<byte> data, out byte value, out ReadOnlySpan<byte> remainder) {
		value = data.IsEmpty ? default : data[0];
		remainder = data.IsEmpty ? data : data[1..];
		return !data.IsEmpty;
	}

	public static bool SliceU32(this ReadOnlySpan<byte> data, out uint value, out ReadOnlySpan<byte> remainder) {
		var ok = BinaryPrimitives.TryReadUInt32LittleEndian(data, out value);
		remainder = ok ? data[sizeof(uint)..] : data;
		return ok;
	}

	public static bool SliceU32(this ReadOnlySpan<byte> data, out int value, out ReadOnlySpan<byte> remainder) {
		var ok = data.SliceU32(out uint raw, out remainder);
		// The bits are reinterpreted: 0xFFFFFFFF reads as -1.
		value = unchecked((int)raw);
		return ok;
	}

	public static bool SliceU64(this ReadOnlySpan<byte> data, out ulong value, out ReadOnlySpan<byte> remainder) {
		var ok = BinaryPrimitives.TryReadUInt64LittleEndian(data, out value);
		remainder = ok ? data[sizeof(ulong)..] : data;
		return ok;
	}

	// The 7-bit variable length integer that Util.HeaderEncoding writes.
	public static bool SliceUv(this ReadOnlySpan<byte> data, out uint value, out ReadOnlySpan<byte> remainder) {
		value = 0;
		remainder = data;
		// Takes 7 bits per byte, lowest group first, for as long as the top bit is set, up to five
		// bytes: 0xAC 0x02 gives 44 + (2 << 7) = 300. On false, remainder already points past the
		// bytes read.
		for (var shift = 0; shift < 5 * 7 && !remainder.IsEmpty; shift += 7) {
			var b = remainder[0];
			remainder = remainder[1..];
			value |= unchecked((uint)(b & 0x7F) << shift);
			if ((b & 0x80) == 0) {
				return true;
			}
		}
		return false;
	}

	public static bool SliceUv(this ReadOnlySpan<byte> data, out int value, out ReadOnlySpan<byte> remainder) {
		var ok = data.SliceUv(out uint raw, out remainder);
		value = unchecked((int)raw);
		// Values of 2^31 and above cast to negative numbers and are refused.
		return ok && value >= 0;
	}

	public static bool SliceSpan(this ReadOnlySpan<byte> data, int length, out ReadOnlySpan<byte> slice, out ReadOnlySpan<byte> remainder) {
		var ok = length >= 0 && length <= data.Length;
		slice = ok ? data[..length] : default;
		remainder = ok ? data[length..] : data;
		return ok;
	}

	// A span prefixed with its 7-bit variable length.
	public static bool SliceSpan(this ReadOnlySpan<byte> data, out ReadOnlySpan<byte> slice, out ReadOnlySpan<byte> remainder) {
		// Assigned here because && may skip the call that sets it.
		slice = default;
		return data.SliceUv(out int length, out remainder) && remainder.SliceSpan(length, out slice, out remainder);
	}
}
