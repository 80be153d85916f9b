using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Moon.Diagnostics;

/// <summary>
/// Checks that stay in force in release builds; a failed check throws.
/// </summary>
static class Ensure {
	public static void That<TException>([DoesNotReturnIf(false)] bool condition, string message) where TException : Exception {
		if (!condition) {
			throw (TException)Activator.CreateInstance(typeof(TException), message)!;
		}
	}

	// Without a message, the message is the checked expression.
	public static void That([DoesNotReturnIf(false)] bool condition, [CallerArgumentExpression(nameof(condition))] string message = "")
		=> That<InvalidOperationException>(condition, message);

	// The message gets the checked expression.
	public static void That([DoesNotReturnIf(false)] bool condition, Func<string, string> message, [CallerArgumentExpression(nameof(condition))] string expression = "") {
		if (!condition) {
			That<InvalidOperationException>(false, message(expression));
		}
	}
}
