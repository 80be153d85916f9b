/*
 * Throw helpers whose DoesNotReturn attributes let flow and nullable analysis treat the call, or a
 * true condition, as the end of the path.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Moon.Mellaren;

static class Throw {
	[DoesNotReturn]
	public static void InvalidEnumArgumentException<T>(T value) where T : struct, Enum
		=> throw new InvalidEnumArgumentException($"Undefined {typeof(T).Name} value {value}.");

	public static void InvalidDataExceptionIf([DoesNotReturnIf(true)] bool condition, string message) {
		if (condition) {
			throw new InvalidDataException(message);
		}
	}
}
