using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Moon {
  /// <summary>
  /// Create a new csv reader using a text reader, potentially leaving the text reader open when done.
  /// </summary>
  public sealed class CsvReader : IDisposable {

    /// <summary>
    /// Row and Column are zero-based. Value is null for a quoted cell cut off by the end of input.
    /// </summary>
    public readonly struct Cell {

      public readonly Int32  Column;
      public readonly Int32  Row;
      public readonly String Value;

      internal Cell(Int32 column, Int32 row, String value) {
        Column = column;
        Row    = row;
        Value  = value;
      }
    }

    // Store
    readonly StringBuilder m_sb;
    readonly TextReader    m_reader;
    readonly Boolean       m_shouldDisposeReader;

    // Position
    Int32 m_column;
    Int32 m_row;
    Boolean m_afterCell;

    // All buffered data used for peaking
    Boolean    m_reachedEnd;
    /// <summary>
    /// When true, m_peakedCell holds the next result, with null meaning the end, until TryRead
    /// consumes it.
    /// </summary>
    Boolean    m_peaked;
    Cell?      m_peakedCell;

    public CsvReader(TextReader reader, Boolean leaveOpen = false) {
      m_sb                  = new StringBuilder();
      m_reader              = reader;
      m_shouldDisposeReader = !leaveOpen;
    }

    /// <summary>
    /// A single line is guaranteed to be located inside 1 callstack.
    /// This is because we reuse both a string builder and yield
    /// internally, returning cells which contain struct values
    /// taken from local variables.
    /// </summary>
    public IEnumerable<Cell> ReadRow() {
      // Yields cells while they share the first cell's row. The first cell of the next row stays
      // peeked for the next call.
      var row = -1;
      while (TryPeak(out var cell)) {
        if (row < 0)
          row = cell.Row;
        else if (cell.Row != row)
          break;
        TryRead(out cell);
        yield return cell;
      }
    }

    /// <summary>
    /// A line through either LF or CRLF is supported.
    /// May not include empty lines.
    /// Supports escaping through '"', to queue a new cell for each new line
    /// Spaces are trimmed at both the start and the cell unless quoted.
    /// 
    /// </summary>
    public IEnumerable<Cell> ReadToEnd() {
      while (TryRead(out var cell)) {
        yield return cell;
      }
    }

    public bool TryPeak(out Cell cell) {
      // Once the end is reached the reader is never touched again, and the cached null is
      // returned.
      if (m_peaked == false && m_reachedEnd == false) {
        m_peakedCell = TryReadImpl(out cell) == true ? cell : (Cell?)null;
        m_peaked = true;
      }
      cell = m_peakedCell ?? default;
      return m_peakedCell != null;
    }

    public bool TryRead(out Cell cell) {
      var val = TryPeak(out cell);
      m_peaked = false;
      return val;
    }

    bool TryReadImpl(out Cell cell) {
      var reader = m_reader;

      while (true) {
        var next = reader.Peek();
        if (next < 0) {
          m_reachedEnd = true;

          cell = default;
          return false;
        }

        var ch = (char)next;
        switch (ch) {
          case '\r':
          case '\n':
            // The newline is left unread here. The next call sees it again with m_afterCell set
            // and then ends the row.
            if (m_afterCell == false && m_column > 0) {
              // A ';' ended the row: its last cell is empty
              m_afterCell = true;
              cell = new Cell(m_column++, m_row, "");
              return true;
            }
            reader.Read();
            // A CR is consumed together with the next character, which is expected to be LF.
            if (ch == '\r')
              EnsureNextCharIsLf();
            ++m_row;
            m_column = 0;
            m_afterCell = false;
            continue;
          // Spaces outside cells are skipped, which trims leading spaces of unquoted cells.
          case ' ':
            reader.Read();
            continue;
          case ';':
            // The ';' stays unread, so the next call consumes it as a separator.
            if (m_afterCell == false) {
              // No cell since the row start or the last ';': an empty cell
              m_afterCell = true;
              cell = new Cell(m_column++, m_row, "");
              return true;
            }
            reader.Read();
            m_afterCell = false;
            continue;
          
          case '"':
            reader.Read();
            m_afterCell = true;
            cell = ReadQuotedCell();
            return true;

          default:
            m_afterCell = true;
            cell = ReadUnquotedCell();
            return true;
        }
      }
    }

    Cell ReadQuotedCell() {
      int row = m_row, column = m_column;
      ++m_column;

      m_sb.Clear();

      var reader = m_reader;
      var sb = m_sb;
      while (true) {
        var next = reader.Read();
        if (next < 0)
          break;

        var ch = (char)next;

        switch (ch) {

          // A doubled quote appends one quote. A single quote closes the cell and leaves the next
          // character unread.
          case '"':
            next = reader.Peek();
            if (next < 0)
              return new Cell(column, row, m_sb.ToString());

            if (next == '"') {
              ch = (char)reader.Read();
              break;
            }

            return new Cell(column, row, m_sb.ToString());

          // Newlines inside quotes are kept verbatim; the break only leaves the switch.
          case '\n':
            break;

          case '\r':
            break;
        }

        sb.Append(ch);
      }

      // Input ended inside quotes, so Value is null.
      return new Cell(column, row, null);
    }

    void EnsureNextCharIsLf() {
      var reader = m_reader;

      var next = reader.Read();
      Debug.Assert(next == '\n');
    }

    Cell ReadUnquotedCell() {
      var startColumn = m_column;
      ++m_column;
      m_sb.Clear();

      // It's safe to append the first
      m_sb.Append((Char)m_reader.Read());

      while (true) {
        var next = m_reader.Peek();
        if (next < 0)
          break;

        var ch = (char)next;

        switch (ch) {
          // The delimiter is left unread for TryReadImpl to handle.
          case ';':
          case '\n':
          case '\r':
            TrimSbEnd();
            return new Cell(startColumn, m_row, m_sb.ToString());
        }

        m_reader.Read();
        m_sb.Append(ch);
      }

      TrimSbEnd();
      return new Cell(startColumn, m_row, m_sb.ToString());
    }

    /// <summary>
    /// Only trailing spaces are removed. Leading ones were skipped before the cell started.
    /// </summary>
    void TrimSbEnd() {
      var sb = m_sb;
      
      if (sb.Length == 0)
        return;

      var i = sb.Length - 1;
      while (i >= 0 && sb[i] == ' ')
        --i;

      sb.Length = i + 1;
    }

    /// <inheritdoc />
    public void Dispose() {
      // The reader is disposed only when leaveOpen was false.
      if (m_shouldDisposeReader == true) {
        m_reader.Dispose();
      }
    }
  }
}
