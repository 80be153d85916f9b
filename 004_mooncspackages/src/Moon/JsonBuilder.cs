using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;

namespace Moon {
  public sealed class JsonBuilder {
    public readonly struct Slot {
      readonly Int32  m_ident;
      readonly JsonBuilder m_builder;

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      internal Slot(Int32 ident, JsonBuilder builder) {
        m_ident     = ident;
        m_builder   = builder;
      }
      
      [Conditional("CHECKED")]
      void Validate() {
        if (m_builder.m_pendingSlot != m_ident) {
          throw new InvalidOperationException($"Unable to perform operation on {nameof(Slot)}, this write instance has already been locked by another thread, or has been out of order, it's likely a double write to the same {nameof(Slot)}.");
        }
        m_builder.m_pendingSlot = 0;
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void WriteRawUnsafe(String jsonValueString) {
        Validate();

        var builder = m_builder;
        builder.WriteString(jsonValueString);
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void WriteNull() {
        WriteRawUnsafe("null");
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void Write(String value) {
        Validate();

        var builder = m_builder;
        WriteEscaped(builder.m_sb, value);
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void Write(String value, Int32 start, Int32 length) {
        Validate();

        var builder = m_builder;
        WriteEscaped(builder.m_sb, value.AsSpan(start, length));
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void Write(DateTime value) {
        Validate();

        var builder = m_builder;
        builder.WriteString("\"");
        builder.WriteString(value.ToString());
        builder.WriteString("\"");
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void Write(Guid value) {
        Validate();

        var builder = m_builder;
        builder.WriteString("\"");
        builder.WriteString(value.ToString());
        builder.WriteString("\"");
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void Write(Boolean value) {
        Validate();

        var builder = m_builder;
        builder.WriteString(value ? "true" : "false");
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void Write(Int32 value) {
        Validate();

        var builder = m_builder;
        builder.WriteString(value.ToString());
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void Write(UInt32 value) {
        Validate();

        var builder = m_builder;
        builder.WriteString(value.ToString());
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void Write(Int64 value) {
        Validate();

        var builder = m_builder;
        builder.WriteString(value.ToString());
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void Write(UInt64 value) {
        Validate();

        var builder = m_builder;
        builder.WriteString(value.ToString());
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void Write(Single value) {
        Validate();

        var builder = m_builder;
        builder.WriteF32(value);
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public void Write(Double value) {
        Validate();

        var builder = m_builder;
        builder.WriteF64(value);
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public Object BuildObject() {
        Validate();

        m_builder.WriteString("{");
        m_builder.m_mustInsertSeparator = false;
        return new Object(m_ident, m_builder);
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public Array BuildArray() {
        Validate();

        m_builder.WriteString("[");
        m_builder.m_mustInsertSeparator = false;
        return new Array(m_ident, m_builder);
      }
    }

    public readonly struct Object : IDisposable {
      readonly Int32  m_ident;
      readonly JsonBuilder m_builder;

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      internal Object(Int32 ident, JsonBuilder builder) {
        m_ident     = ident;
        m_builder   = builder;
      }

      /// <inheritdoc />
      public void Dispose() {
        m_builder.m_mustInsertSeparator = true;

        m_builder.WriteString("}");
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public Slot Slot(String propertyName) {
        var builder = m_builder;

        if (builder.m_mustInsertSeparator == true) {
          builder.WriteString(",");
        } else {
          builder.m_mustInsertSeparator = true;
        }

        WriteEscaped(builder.m_sb, propertyName).Append(':');

        var slotIdent = ++builder.m_pendingSlot;
        return new Slot(slotIdent, builder);
      }
    }
    
    public readonly struct Array : IDisposable {

      readonly Int32  m_ident;
      readonly JsonBuilder m_builder;

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      internal Array(Int32 ident, JsonBuilder builder) {
        m_ident = ident;
        m_builder = builder;
      }

      /// <inheritdoc />
      public void Dispose() {
        m_builder.m_mustInsertSeparator = true;

        m_builder.WriteString("]");
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public Slot Slot() {
        var builder = m_builder;

        if (builder.m_mustInsertSeparator == true) {
          builder.WriteString(",");
        } else {
          builder.m_mustInsertSeparator = true;
        }

        var slotIdent = ++builder.m_pendingSlot;
        return new Slot(slotIdent, builder);
      }
    }

    public Int32 Capacity => m_sb.Capacity;

    // Store
    readonly StringBuilder       m_sb;
    Boolean                      m_mustInsertSeparator;
    readonly Stack<Int32>        m_scopes;

    // State
    Int32 m_pendingSlot;
    Int32 m_nextIdent;

    public JsonBuilder(Int32 capacity) {
      m_sb = new StringBuilder(capacity);
      m_scopes = new Stack<Int32>();
    }

    /// Shrinks the buffer to at most maxCapacity.
    public void Trim(Int32 maxCapacity) {
      if (m_sb.Capacity > maxCapacity) m_sb.Capacity = Math.Max(maxCapacity, m_sb.Length);
    }

    public Slot RootSlot() {
      return new Slot(++m_pendingSlot, this);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    Slot NewSlot() {
      if (m_mustInsertSeparator == true) {
        WriteString(",");
      } else {
        m_mustInsertSeparator = true;
      }

      return new Slot(++m_pendingSlot, this);
    }


    public void Clear() {
      m_sb.Clear();
      m_mustInsertSeparator = false;
      
      m_scopes.Clear();
    }
    
    public void ResetUnsafe() {
      m_sb.Clear();
      m_mustInsertSeparator = false;
      
      m_scopes.Clear();
    }

    public override String ToString() {
      return m_sb.ToString();
    }

    #region Write
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void WriteString(String str) {
      WriteString(str, 0, str.Length);
    }

    void WriteString(String str, Int32 start, Int32 length) {
      WriteStringImpl(str, start, length);
    }

    void WriteStringImpl(String str, Int32 start, Int32 length) {
      var writer = m_sb;
      if (length < 5000) {
        str = str.Substring(start, length);
        #if JSON_BUILDER_ESCAPE
          WriteEscaped(writer, str);
        #else
          writer.Append(str);
        #endif
      }
      else {
        var end = start + length;
        
        for (var i = start; i < end; ++i) {
          var ch = str[i];
          #if JSON_BUILDER_ESCAPE
            switch (ch) {
              case '\"': writer.Append("\\\""); break;
              case '\n': writer.Append("\\n"); break;
              case '\t': writer.Append("\\t"); break;
              case '\r': writer.Append("\\r"); break;
              default: writer.Append(ch); break;
            }
          #else
            writer.Append(ch);
          #endif
        }
      }
    }

    void WriteF32(Single value) {
      var str = value.ToStringF9();
      m_sb.Append(str, 0, Math.Min(str.Length, 20));
    }

    void WriteF64(Double value) {
      var str = value.ToStringF9();
      m_sb.Append(str);
    }

    void WriteDateTime(DateTime value) {
      m_sb.Append(value.ToString());
    }
    #endregion

    public static StringBuilder WriteEscaped(StringBuilder sb, ReadOnlySpan<Char> value, bool withQuotes = true) {
      if (withQuotes == true) sb.Append('\u0022');
      for (var i = 0; i < value.Length; i++) {
        var ch = value[i];
        switch (ch) {
          case '\u0008': sb.Append("\\b"); break;
          case '\u0009': sb.Append("\\t"); break;
          case '\u000A': sb.Append("\\n"); break;
          case '\u000C': sb.Append("\\f"); break;
          case '\u000D': sb.Append("\\r"); break;
          case '\u005C': sb.Append("\\\\"); break;
          case '\u0022': sb.Append("\\\""); break;
          default:
            if (ch < '\u0020' || ch == '\u007F') {
              sb.Append("\\u").Append(((Int32)ch).ToString("X4"));
            } else {
              sb.Append(ch);
            }
            break;
        }
      }

      if (withQuotes == true) sb.Append('\u0022');
      return sb;
    }
  }
}
