using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace Moon {
  using System.Collections.Generic;
  using System.Diagnostics;

  /// <summary>
  /// A forward-only JSON parser.
  /// </summary>
  public sealed class JsonParser {
    /// <summary>
    /// Defines what happens when a key of an object is not one of the known keys.
    /// </summary>
    public enum KeyNotFoundBehavior {
      /// <summary>
      /// The default. Returns null. Does not throw an exception. 
      /// </summary>
      Return,
      /// <summary>
      /// Return if the value is present, otherwise skip the value.
      /// </summary>
      Skip,
      /// <summary>
      /// Throw if the key does not match any known key.
      /// </summary>
      ThrowIfNoMatch,
      /// <summary>
      /// Always throw if the key is not present.
      /// </summary>
      Throw
    }

    /// <summary>
    /// Encapsulates the parsing context of a single slot.
    /// </summary>
    public readonly struct Slot {
      /// <summary>
      /// The ident is captured from m_nextIdent when the slot is made. Validate, compiled only with
      /// CHECKED, requires that the parser has not moved on since then.
      /// </summary>
      readonly int m_ident;
      readonly JsonParser m_parser;

      internal Slot(JsonParser parser) {
        m_ident = parser.m_nextIdent;
        m_parser = parser;
      }

      [Conditional("CHECKED")]
      void Validate() {
        m_parser.ValidateScope(m_ident);
        Debug.Assert(m_parser.m_nextIdent == m_ident);
      }

      /// <summary>
      /// Peeks the current token.
      /// </summary>
      public JsonToken Peek() {
        Validate();
        return m_parser.NextTokenWithoutAdvancing(out _, out _);
      }

      /// <summary>
      /// Alias of ReadString. Kept around for the <see cref="Slot"/> and <see cref="Object"/> variants of string reading methods to uh, stay automatically aligned.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public string? ReadOptString() {
        return ReadString();
      }

      /// <summary>
      /// Reads the next slot as an allocating string.
      /// It must be a <see cref="JsonToken.Primitive"/> or <see cref="JsonToken.String"/> token.
      /// Unless you are caching the returned string, you should use <see cref="ReadOptStringNoAlloc(SAction{System.Text.StringBuilder})"/> instead.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public string? ReadString() {
        // NextToken has already moved the span past the token, and the tokenizer has left the
        // token's text in m_sb.
        var token = m_parser.NextToken(out _);
        switch (token) {
          case JsonToken.Primitive:
          case JsonToken.String:
            return ReadStringCommon(token);
          default: throw token.ExpectedToken();
        }
      }
      
      /// <summary>
      /// Marks the value as consumed: a separator is expected next and the ident advances, which
      /// invalidates this Slot.
      /// </summary>
      string? ReadStringCommon(JsonToken token) {
        var result = token;
        m_parser.m_expectSeparator = true;
        m_parser.m_nextIdent++;
        if (token != result) {
          if (result == JsonToken.Break) {
            return null;
          } else {
            throw result.ExpectedToken();
          }
        }
        // m_sb is overwritten by the next token, so the text is copied out here.
        return m_parser.m_sb.ToString();
      }

      /// <summary>
      /// Alias of <see cref="ReadStringNoAlloc(SAction{System.Text.StringBuilder})"/>.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void ReadOptStringNoAlloc(SAction<StringBuilder> callback) {
        ReadStringNoAlloc(callback);
      }

      /// <summary>
      /// Reads the next slot as a non allocating string.
      /// It must be a <see cref="JsonToken.Primitive"/> or <see cref="JsonToken.String"/> token.
      /// Use the provided delegate to process the string without allocating.
      /// The content of the <see cref="StringBuilder"/> is only valid for the duration of the callback.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void ReadStringNoAlloc(SAction<StringBuilder> callback) {
        var token = m_parser.NextToken(out _);
        switch (token) {
          case JsonToken.Primitive:
          case JsonToken.String: 
            ReadStringNoAllocCommon(token, callback);
            break;
          default:
            throw token.ExpectedToken();
        }
      }

      void ReadStringNoAllocCommon(JsonToken token, SAction<StringBuilder> callback) {
        var result = token;
        m_parser.m_expectSeparator = true;
        m_parser.m_nextIdent++;
        if (token != result) {
          if (result == JsonToken.Break) {
            return;
          } else {
            throw result.ExpectedToken();
          }
        }
        
        // The callback must finish with the builder before any further read, since the next token
        // refills m_sb.
        callback.Invoke(m_parser.m_sb);
      }

      /// <summary>
      /// Alias of <see cref="ReadStringNoAlloc{T}(SFunc{StringBuilder,T})"/>. 
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public T ReadOptStringNoAlloc<T>(SFunc<StringBuilder, T> callback) {
        return ReadStringNoAlloc(callback);
      }

      /// <summary>
      /// Reads the next slot as a non allocating string.
      /// It must be a <see cref="JsonToken.Primitive"/> or <see cref="JsonToken.String"/> token.
      /// Use the provided delegate to process the string without allocating.
      /// The content of the <see cref="StringBuilder"/> is only valid for the duration of the callback.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public T ReadStringNoAlloc<T>(SFunc<StringBuilder, T> callback) {
        var token = m_parser.NextToken(out _);
        switch (token) {
          case JsonToken.Primitive:
          case JsonToken.String: 
            return ReadStringNoAllocCommon(token, callback);
          default: throw token.ExpectedToken();
        }
      }

      T ReadStringNoAllocCommon<T>(JsonToken token, SFunc<StringBuilder, T> callback) {
        var result = token;
        m_parser.m_expectSeparator = true;
        m_parser.m_nextIdent++;
        if (token != result) { if (result == JsonToken.Break) { return default; } else { throw result.ExpectedToken(); } }
        return callback.Invoke(m_parser.m_sb);
      }

      /// <summary>
      /// Alias of <see cref="ReadNumber"/>.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public JsonNumber? ReadOptNumber() {
        return ReadNumber();
      }
      
      /// <summary>
      /// Reads the next slot as a number.
      /// If the number is a valid int32, the result acts as an integer, and can be immediately accessed.
      /// If the number is not a valid int32, the result acts as a floating point number, and can be immediately accessed.
      /// In either case, the result can be implicitly converted to float or double.
      /// If you are statically typing such a read throughout your program, and want to opt-in strict typing, use <see cref="JsonNumberExtensions"/>.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public JsonNumber ReadNumber() {
        var token = m_parser.NextToken(out var number);
        switch (token) {
          case JsonToken.Primitive:
          case JsonToken.String: return ReadNumberCommon(token, number);
          default: throw token.ExpectedToken();
        }
      }

      JsonNumber ReadNumberCommon(JsonToken token, JsonNumber number) {
        var result = token;
        // A String token is parsed from its unquoted text in m_sb, so "\"12\"" reads as 12. A
        // Primitive token uses the number the tokenizer produced.
        var parsedNumber = token == JsonToken.String ? new JsonNumber(m_parser.m_sb.ToString(), new Substr(0, m_parser.m_sb.Length)) : number;
        m_parser.m_expectSeparator = true;
        m_parser.m_nextIdent++;
        if (token != result) {
          if (result == JsonToken.Break) {
            return default;
          } else {
            throw result.ExpectedToken();
          }
        }
        return parsedNumber;
      }

      /// <summary>
      /// Alias of <see cref="ReadBool"/>.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public bool? ReadOptBool() {
        return ReadBool();
      }

      /// <summary>
      /// Reads the next slot as a <see cref="bool"/>.
      /// It must be a <see cref="JsonToken.Primitive"/> token, and be formatted as "true" or "false", otherwise it's a return-only operation.
      /// </summary>
      public bool ReadBool() {
        // Quoted "true" and "false" are accepted too, because ReadString takes String tokens. Any
        // other text, such as "1", gives false.
        string? value = ReadString();
        switch (value) {
          case "true": return true;
          case "false": return false;
          default: return default;
        }
      }

      /// <summary>
      /// Alias of <see cref="ReadObject"/>.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public Object? ReadOptObject() {
        return ReadObject();
      }

      /// <summary>
      /// Reads the next slot as a <see cref="Object"/>.
      /// It must be a <see cref="JsonToken.ObjectBeg"/> token.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public Object ReadObject() {
        return ReadObjectCommon(m_parser.NextToken(out _));
      }

      /// <summary>
      /// The scope is pushed before the ident advances and before the Object is built. The Object
      /// reads its ident from the top of m_scopes.
      /// </summary>
      Object ReadObjectCommon(JsonToken token) {
        if (token != JsonToken.ObjectBeg) { throw token.ExpectedToken(); }
        // No separator is expected yet, because the first key has no comma before it.
        m_parser.m_expectSeparator = false;
        m_parser.PushScope(m_parser.m_nextIdent);
        m_parser.m_nextIdent++;
        return new Object(m_parser);
      }

      /// <summary>
      /// Alias of <see cref="ReadArray"/>.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public Array? ReadOptArray() {
        return ReadArray();
      }

      /// <summary>
      /// Reads the next slot as an <see cref="Array"/>.
      /// It must be a <see cref="JsonToken.ArrayBeg"/> token.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public Array ReadArray() {
        return ReadArrayCommon(m_parser.NextToken(out _));
      }

      Array ReadArrayCommon(JsonToken token) {
        if (token != JsonToken.ArrayBeg) { throw token.ExpectedToken(); }
        m_parser.m_expectSeparator = false;
        m_parser.PushScope(m_parser.m_nextIdent);
        m_parser.m_nextIdent++;
        return new Array(m_parser);
      }

      /// <summary>
      /// Discard the next value without validating if it's actually the expected type.
      /// </summary>
      public void Discard() {
        // depth counts open brackets. A scalar leaves depth at 0, so the loop ends after one
        // token. Break stops it at once.
        var depth = 0;
        do {
          var result = m_parser.NextToken(out _);
          if (result == JsonToken.ObjectBeg || result == JsonToken.ArrayBeg) {
            depth++;
          } else if (result == JsonToken.ObjectEnd || result == JsonToken.ArrayEnd) {
            depth--;
          } else if (result == JsonToken.Break) {
            break;
          }
          m_parser.m_expectSeparator = false;
        } while (depth > 0);
        // The discarded value counts as read, the same as any other read.
        m_parser.m_expectSeparator = true;
        m_parser.m_nextIdent++;
      }
    }

    /// <summary>
    /// Encapsulates the parsing context of an <see cref="Object"/> slot.
    /// </summary>
    [UsageRestriction(UsageRestrictionFlags.MustDispose)]
    public readonly struct Object: IDisposable{
      readonly int m_ident;
      readonly JsonParser m_parser;

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      internal Object(JsonParser parser) {
        // Takes the ident from the top of the scope stack, so it must be built right after
        // PushScope.
        m_ident = parser.m_scopes[parser.m_scopes.Count - 1];
        m_parser = parser;
      }

      /// <summary>
      /// Attempts to match the current slot with the provided list of known keys.
      /// Returns the key as a <see cref="Slot"/> if found, otherwise returns null.
      /// If <paramref name="keyNotFoundBehavior"/> is set to <see cref="JsonParser.KeyNotFoundBehavior.Skip"/>,
      /// the current and all subsequent unknown keys will be skipped until a known key is found.
      /// </summary>
      /// <param name="knownKeys">The known list of keys of this object.</param>
      /// <param name="knownKeyIndex">If a known key is found, the index of it in <paramref name="knownKeys"/>.</param>
      /// <param name="key">If a known key is found its value, otherwise the failed key.</param>
      /// <param name="keyNotFoundBehavior">Defines the behavior when a key is not found.</param>
      public Slot? TryGetSlot(string[] knownKeys, out int knownKeyIndex, out string key, KeyNotFoundBehavior keyNotFoundBehavior = KeyNotFoundBehavior.Return) {
        // currentSpan is kept so that Return can rewind to where this call started.
        var (source, currentSpan, sb) = (m_parser.m_source, m_parser.m_span, m_parser.m_sb);
        var result = m_parser.NextToken(out _);
        switch (result) {
          case JsonToken.ObjectEnd:
            m_parser.m_expectSeparator = true;
            // The closing brace ends the object. Its scope is popped, and null signals that no
            // keys are left.
            m_parser.PopScope(m_ident);
            key = null;
            knownKeyIndex = default;
            return null;
          case JsonToken.String:
            var (keyResult, remainder) = (result, m_parser.m_span);
            Assert.Always(keyResult == JsonToken.String, "If Parser.NextToken returns a JsonToken.String, JsonTokenizer.Next must return JsonToken.String too.");
            m_parser.m_expectSeparator = false;
            key = sb.ToString();
            m_parser.m_span = remainder;
            for (var i = 0; i < knownKeys.Length; i++) {
              if (key != knownKeys[i]) {
                continue;
              }

              // The ident advances first so that the Slot built next captures the new value.
              m_parser.m_nextIdent++;
              knownKeyIndex = i;
              return new Slot(m_parser);
            }

            break;
          default: throw result.ExpectedToken();
        }

        knownKeyIndex = default;
        switch (keyNotFoundBehavior) {
          // Discards the value of each unknown key and reads the next key. It stops at a known
          // key, or returns null at the closing brace.
          case KeyNotFoundBehavior.Skip: {
            while (true) {
              m_parser.m_expectSeparator = false;
              m_parser.m_nextIdent++;
              // Throws ArgumentException if a nested scope opened by the caller is still on the
              // stack.
              m_parser.ValidateScope(m_ident);
              new Slot(m_parser).Discard();
              result = m_parser.NextToken(out _);
              switch (result) {
                case JsonToken.String: {
                  var (keyResult, remainder) = (result, m_parser.m_span);
                  Assert.Always(keyResult == JsonToken.String, "If Parser.NextToken returns a JsonToken.String, JsonTokenizer.Next must return JsonToken.String too.");
                  key = sb.ToString();
                  m_parser.m_span = remainder;
                  for (var i = 0; i < knownKeys.Length; i++) {
                    if (key != knownKeys[i]) {
                      continue;
                    }

                    m_parser.m_expectSeparator = true;
                    m_parser.m_nextIdent++;
                    knownKeyIndex = i;
                    return new Slot(m_parser);
                  }

                  break;
                }
                case JsonToken.ObjectEnd: {
                  m_parser.m_expectSeparator = true;
                  m_parser.PopScope(m_ident);
                  key = null;
                  return null;
                }
                default: {
                  throw result.ExpectedToken();
                }
              }
            }
          }
          case KeyNotFoundBehavior.Return: {
            m_parser.m_expectSeparator = true;
            // The span goes back to where this call began, which leaves the unknown key unread.
            m_parser.m_span = currentSpan;
            break;
          }
          case KeyNotFoundBehavior.Throw:
          case KeyNotFoundBehavior.ThrowIfNoMatch: {
            // For keys ["a","b"], the list is a newline, then 1. "a", on one line and 2. "b"] on
            // the next. With no known keys it is only the newline and "]".
            var str = StringBuilderPool.Rent();
            str.AppendLine();
            for (var i = 0; i < knownKeys.Length - 1; i++) {
              str.Append(i + 1).Append(". \"").Append(knownKeys[i]).AppendLine("\",");
            }

            if (knownKeys.Length > 0) {
              str.Append(knownKeys.Length).Append(". \"").Append(knownKeys[knownKeys.Length - 1]).Append('"');
            }

            str.Append("]");
            var msg = str.ToString();
            // The text is copied with ToString before the builder goes back to the pool.
            str.Release();
            // One more token is consumed before throwing. A closing brace drops the top scope
            // directly, without checking its ident.
            result = m_parser.NextToken(out _);
            switch (result) {
              case JsonToken.String: {
                var (keyResult, remainder) = (result, m_parser.m_span);
                Assert.Always(keyResult == JsonToken.String, "If Parser.NextToken returns a JsonToken.String, JsonTokenizer.Next must return JsonToken.String too.");
                m_parser.m_expectSeparator = true;
                m_parser.m_span = remainder;
                break;
              }
              case JsonToken.ObjectEnd:
                m_parser.m_expectSeparator = true;
                m_parser.m_scopes.RemoveAt(m_parser.m_scopes.Count - 1);
                break;
              default:
                break;
            }

            // key is the unmatched key read at the start of this call.
            throw new ArgumentException($"Failed to find key: \"{key}\". Known keys:{msg}.");
          }
        }

        return null;
      }

      /// <summary>
      /// If this object's scope is still on top, its closing brace was never read. The rest is
      /// skipped, counting nesting from 1 for the object's own brace, until the matching close or
      /// Break.
      /// </summary>
      public void Dispose() {
        m_parser.m_expectSeparator = true;
        if (m_parser.m_scopes.Count > 0 && m_parser.m_scopes[m_parser.m_scopes.Count - 1] == m_ident) {
          // Assume skip of remainder of object content.
          Trace.Warning(
              messageFormat:
              "JSON parser type ({0}) was dirty ({1}). Created JSON parser at scope ({2}). A later parser was created at scope ({3}). Once the earlier one is disposed, the newer parser will corrupt sync.",
              m_parser.GetType().Name,
              m_parser.m_scopes.Count,
              m_parser.m_nextIdent,
              m_parser.m_scopes[m_parser.m_scopes.Count - 1]);
          var count = 1;
          while (true) {
            m_parser.m_expectSeparator = false;
            m_parser.m_nextIdent++;
            var peek = m_parser.NextToken(out _);
            if (peek == JsonToken.ArrayBeg || peek == JsonToken.ObjectBeg) {
              count++;
              continue;
            }

            if (peek == JsonToken.ArrayEnd || peek == JsonToken.ObjectEnd) {
              count--;
              if (count != 0) {
                continue;
              }
              // PopScope removes the most recent occurrence of the ident.
              m_parser.PopScope(m_ident);
              break;
            }

            if (peek == JsonToken.Break) {
              break;
            }
          }
          m_parser.m_expectSeparator = true;
        }
      }
    }

    /// <summary>
    /// A small part of <see cref="Array"/> snapshotting, so that they can be restored.
    /// </summary>
    public readonly struct ArraySnapshot {
      /// <summary>
      /// The scope stack is not saved. Restore only at the same nesting at which the snapshot was
      /// taken.
      /// </summary>
      internal readonly Substr Span;
      internal readonly bool ExpectSeparator;
      internal readonly int ArrayIdent;
      internal ArraySnapshot(Substr span, bool expectSeparator, int arrayIdent) => (this.Span, ExpectSeparator, ArrayIdent) = (span, expectSeparator, arrayIdent);
    }
    
    /// <summary>
    /// Encapsulates the parsing context of an <see cref="Array"/> slot.
    /// </summary>
    [UsageRestriction(UsageRestrictionFlags.MustDispose)]
    public readonly struct Array: IDisposable {
      readonly int m_ident;
      readonly JsonParser m_parser;
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      internal Array(JsonParser parser) {
        m_ident = parser.m_scopes[parser.m_scopes.Count - 1];
        m_parser = parser;
      }

      /// <summary>
      /// Snapshot the parse state of this <see cref="Array"/>.
      /// </summary>
      public ArraySnapshot Snapshot() {
        return new ArraySnapshot(m_parser.m_span, m_parser.m_expectSeparator, m_parser.m_nextIdent);
      }

      /// <summary>
      /// Restore the parse state of this <see cref="Array"/> from a previous <see cref="ArraySnapshot"/>. 
      /// </summary>
      public void Restore(ArraySnapshot snapshot) {
        m_parser.m_span = snapshot.Span;
        m_parser.m_expectSeparator = snapshot.ExpectSeparator;
        m_parser.m_nextIdent = snapshot.ArrayIdent;
      }
      
      /// <summary>
      /// Attempts to parse the current slot.
      /// Returns it as a <see cref="Slot"/> if the array still contains elements, otherwise returns null.
      /// </summary>
      public Slot? TryGetSlot() {
        // Peeks without advancing, so the element token is read again by the Slot's own Read
        // method. Only the closing bracket is consumed here.
        var result = m_parser.NextTokenWithoutAdvancing(out _, out var remainder);
        switch (result) {
          case JsonToken.ArrayEnd:
            m_parser.m_span = remainder;
            m_parser.m_expectSeparator = true;
            m_parser.PopScope(m_ident);
            return null;
          case JsonToken.ObjectBeg:
          case JsonToken.ArrayBeg:
          case JsonToken.String:
          case JsonToken.Primitive:
            m_parser.m_nextIdent++;
            m_parser.m_expectSeparator = false;
            return new Slot(m_parser);
          default: throw result.ExpectedToken();
        }
      }

      public void Dispose() {
        m_parser.m_expectSeparator = true;
        if (m_parser.m_scopes.Count > 0 && m_parser.m_scopes[m_parser.m_scopes.Count - 1] == m_ident) {
          // Assume skip of remainder of array content.
          Trace.Warning(
              messageFormat:
              "JSON parser type ({0}) was dirty ({1}). Created JSON parser at scope ({2}). A later parser was created at scope ({3}). Once the earlier one is disposed, the newer parser will corrupt sync.",
              m_parser.GetType().Name,
              m_parser.m_scopes.Count,
              m_parser.m_nextIdent,
              m_parser.m_scopes[m_parser.m_scopes.Count - 1]);
          // Counting starts at 1 for this array's own bracket and stops at the matching close, or
          // at Break.
          var count = 1;
          while (true) {
            m_parser.m_expectSeparator = false;
            m_parser.m_nextIdent++;
            var peek = m_parser.NextToken(out _);
            if (peek == JsonToken.ArrayBeg || peek == JsonToken.ObjectBeg) {
              count++;
              continue;
            }

            if (peek == JsonToken.ArrayEnd || peek == JsonToken.ObjectEnd) {
              count--;
              if (count != 0) {
                continue;
              }
              m_parser.PopScope(m_ident);
              break;
            }

            if (peek == JsonToken.Break) {
              break;
            }
          }
          m_parser.m_expectSeparator = true;
        }
      }
    }
    
    /// <summary>
    /// Reset shrinks buffers that grew above these limits, so a pooled parser does not keep memory
    /// after one large input.
    /// </summary>
    const int c_maxStringBuilderCapacityForReuse = 1024;
    const int c_maxScopeCapacityForReuse = 64;

    readonly StringBuilder m_sb;
    string m_source;
    Substr m_span;
    bool m_expectSeparator;
    bool m_encounteredParsingError;
    readonly List<int> m_scopes;
    int m_nextIdent;
    int m_activeSlot;

    /// <summary>
    /// A parser whose string builder starts at <paramref name="capacity"/>; <see cref="Reuse"/> hands it the json.
    /// </summary>
    public JsonParser(int capacity) {
      // m_source starts empty, so any read before Reuse tokenizes empty input.
      m_sb = new StringBuilder(capacity);
      m_scopes = new List<int>();
      m_source = "";
    }

    /// <summary>
    /// The currently parse substring.
    /// </summary>
    public Substr Span => m_span;

    /// <summary>
    /// The capacity of the internal string builder used to create strings and character only spans.
    /// It is shrunk on reset if a particularly large input made it grow beyond a limit.
    /// </summary>
    public int Capacity {
      get {
        return m_sb.Capacity;
      }
    }

    /// <summary>
    /// Internal mechanism to reuse pooled objects.
    /// </summary>
    internal void Reset() {
      if (m_encounteredParsingError) {
        m_span = Substr.Empty;
      }
      m_source = "";
      m_expectSeparator = false;
      m_nextIdent = 0;
      if (m_sb.Capacity > c_maxStringBuilderCapacityForReuse) { m_sb.Capacity = c_maxStringBuilderCapacityForReuse; }
      m_sb.Clear();
      if (m_scopes.Capacity > c_maxScopeCapacityForReuse) { m_scopes.Capacity = c_maxScopeCapacityForReuse; }
      m_scopes.Clear();
    }
    
    /// <summary>
    /// Internal mechanism to reuse pooled objects.
    /// </summary>
    internal void Reuse(string json) {
      // Sets only the source and span. Ident, scopes, separator flag and m_sb stay as they were,
      // so Reset is needed first to start clean.
      m_source = json;
      m_span = new Substr(m_source, 0, m_source.Length);
    }

    /// <summary>
    /// Return the first slot.
    /// This gives access to methods like ReadString and ReadObject.
    /// </summary>
    public Slot RootSlot() {
      Assert.Always(m_activeSlot == 0, "Only one active slot is supported.");
      return new Slot(this);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    JsonToken NextTokenWithoutAdvancing(out JsonNumber number, out Substr remainder) {
      // The tokenizer writes the token's text into m_sb and any number into number. One leading
      // comma or colon is skipped, so separators between elements, and between a key and its
      // value, are consumed implicitly.
      var result = JsonTokenizer.Next(m_source, m_span, out remainder, m_sb, out number);
      if (result == JsonToken.SeparatorComma || result == JsonToken.SeparatorColon) {
        result = JsonTokenizer.Next(m_source, remainder, out remainder, m_sb, out number);
      }

      // Even a peek changes state on Break: an odd ident is bumped to the next even value, for
      // example 3 to 4, and a separator becomes expected.
      if (result == JsonToken.Break && (m_nextIdent & 1) != 0) {
        m_expectSeparator = true;
        m_nextIdent++;
      }

      return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    JsonToken NextToken(out JsonNumber number) {
      // This is where the token is actually consumed: the span moves to the remainder.
      var result = NextTokenWithoutAdvancing(out number, out var remainder);
      m_span = remainder;
      return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void PushScope(int ident) => m_scopes.Add(ident);
    /// <summary>
    /// An ident that is not on the stack gives LastIndexOf -1, and RemoveAt then throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void PopScope(int ident) => m_scopes.RemoveAt(m_scopes.LastIndexOf(ident));

    /// <summary>
    /// An empty stack makes the indexer throw ArgumentOutOfRangeException instead of this
    /// ArgumentException.
    /// </summary>
    void ValidateScope(int ident) {
      if (m_scopes[m_scopes.Count - 1] != ident) {
        throw new ArgumentException($"Tried to access {ident} scope but {m_scopes[m_scopes.Count - 1]} was expected");
      }
    }
  }
}
