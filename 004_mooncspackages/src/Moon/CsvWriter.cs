/*
 * Writes rows of cells as text to a TextWriter, in the semicolon-separated, LF-ended form that
 * CsvReader parses. Each Write method first calls StartWrite, which puts ';' before every cell but
 * a row's first, and FinishRow ends the row with '\n' and resets the column. Strings go through
 * WriteStringImpl, which rewrites the characters the reader treats as structure.
 */
using System;
using System.IO;

namespace Moon {
  public sealed class CsvWriter : IDisposable {

    // Store
    readonly TextWriter m_writer;
    readonly Boolean    m_shouldDisposeWriter;

    // Position
    Int32 m_column;
    Int32 m_row;

    /// <summary>
    /// Unless leaveOpen is true, Dispose also disposes the wrapped writer.
    /// </summary>
    public CsvWriter(TextWriter writer, Boolean leaveOpen = false) {
      m_writer              = writer;
      m_shouldDisposeWriter = !leaveOpen;
    }

    public void FinishRow() {
      m_writer.Write('\n');
      m_column = 0;
      ++m_row;
    }
    public void Flush() => m_writer.Flush();
    
    /// <summary>
    /// Zero-based position of the next cell, counted in cells and FinishRow calls rather than
    /// characters.
    /// </summary>
    public Int32 NextColumn => m_column;
    public Int32 NextRow    => m_row;

    public void WriteString(String   str)    => WriteString(str, 0, str.Length);
    public void WriteString(String   str, Int32 start, Int32 length) {
      StartWrite();
      WriteStringImpl(str, start, length);
    }
    public void WriteSingle(Single value)  { StartWrite();  m_writer.Write(value.ToStringF9()); }
    public void WriteDouble(Double value)  { StartWrite();  m_writer.Write(value.ToStringF9()); }
    public void WriteDecimal(Decimal value) { StartWrite();  m_writer.Write(value.ToStringF9()); }

    public void WriteU8(Byte value) { StartWrite();  m_writer.Write(value); }
    public void WriteU16(UInt16 value) { StartWrite();  m_writer.Write(value); }
    public void WriteU32(UInt32 value) { StartWrite();  m_writer.Write(value); }
    public void WriteU64(UInt64 value) { StartWrite();  m_writer.Write(value); }
    public void WriteI8(SByte value) { StartWrite();  m_writer.Write(value); }
    public void WriteI16(Int16 value) { StartWrite();  m_writer.Write(value); }
    public void WriteI32(Int32 value) { StartWrite();  m_writer.Write(value); }
    public void WriteI64(Int64 value) { StartWrite();  m_writer.Write(value); }



    /// <summary>
    /// WriteString("a;b"), WriteI32(5) and FinishRow() give a,b;5 then a newline: no separator
    /// before the first cell, one before the second.
    /// </summary>
    void StartWrite() {
      // Check if column is > 0
      if (m_column > 0)
        m_writer.Write(';');

      ++m_column;
    }

    void WriteStringImpl(String str, Int32 start, Int32 length) {
      var writer = m_writer;
      // The reader takes a cell whose first written character is '"' as quoted: quote it and double its quotes
      var quoted = str.AsSpan(start, length).TrimStart(" \t\r\n").StartsWith('"');
      if (quoted) writer.Write('"');
      // Both branches emit the same characters; the shorter path copies the range with Substring
      // first, the longer indexes str in place.
      if (length < 5000) {
        str = str.Substring(start, length);
        for (var i = 0; i < str.Length; ++i) {
          var ch = str[i];
          switch (ch) {
            // Tabs become three spaces, CR and LF are dropped and ';' becomes ',', so a cell can
            // neither end its row nor split in two on reading.
            case '\t': m_writer.Write("   "); continue;
            case '\n': continue;
            case ';': writer.Write(',');continue;
            // The reader turns a doubled quote inside a quoted cell back into one; outside a
            // quoted cell the quote is kept as is.
            case '"': writer.Write(quoted ? "\"\"" : "\"");continue;
            case '\r': continue;
            default: writer.Write(ch); continue;
          }
        }
      }
      else {
        var end = start + length;

        for (var i = start; i < end; ++i) {
          var ch = str[i];
          switch (ch) {
            case '\t': m_writer.Write("   "); continue;
            case '\n': continue;
            case ';': writer.Write(',');continue;
            case '"': writer.Write(quoted ? "\"\"" : "\"");continue;
            case '\r': continue;
            default: writer.Write(ch); continue;
          }
        }
      }
      
      if (quoted) writer.Write('"');
    }

    /// <inheritdoc />
    public void Dispose() {
      if (m_shouldDisposeWriter == true) {
        m_writer.Dispose();
      }
    }
  }
}
