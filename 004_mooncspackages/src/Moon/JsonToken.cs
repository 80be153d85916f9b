/*
 * Token kinds for a JSON reader, the FormatException for an unexpected token, and a whitespace
 * test.
 */
using System;

namespace Moon {
  public enum JsonToken {
    Break,
    ObjectBeg,
    ObjectEnd,
    ArrayBeg,
    ArrayEnd,
    SeparatorComma,
    SeparatorColon,
    String,
    Primitive,
  }

  public static class JsonTokenExtensions {
    public static Exception ExpectedToken(this JsonToken token) => new FormatException($"Unexpected JSON token: {token}.");
  }

  public static class JsonUtil {
    /// <summary>
    /// Only JSON's four whitespace characters pass; other Unicode spaces return false.
    /// </summary>
    public static bool IsWhitespace(char character) => character == ' ' || character == '\t' || character == '\n' || character == '\r';
  }
}
