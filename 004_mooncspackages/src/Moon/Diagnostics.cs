/*
 * Assertion and logging helpers: Assert throws whenever a condition is false, Debug sends messages
 * to standard output or standard error and forwards its checks to the runtime's debug assertion or
 * to Assert, and Trace passes warnings to the runtime's trace listeners.
 */
using System;

namespace Moon
{
    public static class Assert
    {
        public static void Always(bool condition, string message)
        {
            if (!condition)
                throw new InvalidOperationException(message);
        }

        public static void Check(bool condition)
        {
            if (!condition)
                throw new InvalidOperationException("Assertion failed.");
        }

        /// <summary>
        /// The index check throws IndexOutOfRangeException rather than InvalidOperationException;
        /// idx and array are only interpolated, so idx 5 with len 3 reads "Index 5 is out of range
        /// of … with length 3."
        /// </summary>
        public static void Check(bool condition, object idx, object array, int len)
        {
            if (!condition)
                throw new IndexOutOfRangeException($"Index {idx} is out of range of {array} with length {len}.");
        }
    }

    /// <summary>
    /// Logging and assertions; shadows <see cref="System.Diagnostics.Debug"/> inside namespace Moon.
    /// </summary>
    public static class Debug
    {
        public static void Log(string message) => Console.WriteLine(message);
        public static void LogWarning(string message) => Console.Error.WriteLine(message);
        public static void LogError(string message) => Console.Error.WriteLine(message);
        /// <summary>
        /// This goes through System.Diagnostics.Debug.Assert, which is compiled away unless DEBUG
        /// is defined; Check below throws in every build.
        /// </summary>
        public static void Assert(bool condition) => System.Diagnostics.Debug.Assert(condition);
        public static void Check(bool condition) => Moon.Assert.Check(condition);
    }

    /// <summary>
    /// Shadows <see cref="System.Diagnostics.Trace"/> inside namespace Moon.
    /// </summary>
    public static class Trace
    {
        public static void Warning(string messageFormat, params object[] args) => System.Diagnostics.Trace.TraceWarning(messageFormat, args);
    }
}
