/*
 * Checks that CsvWriter and CsvReader agree. Rows are written with ";" between cells and "\n"
 * after each row, and read back as cells that carry their column, row and value. The tests also
 * cover values starting with a quote, long doubles, and quoted cells that contain separators and
 * line breaks.
 */
using System.IO;
using System.Linq;
using Moon;
using Xunit;
using Assert = Xunit.Assert;

namespace Program.Tests.MoonCommon
{
    public class CsvTests
    {
        [Fact]
        public void C4_CsvWriter_WritesRowsThatCsvReaderReadsBack()
        {
            var text = new StringWriter();
            using (var writer = new CsvWriter(text))
            {
                writer.WriteString("name");
                writer.WriteString("");
                writer.WriteI32(-3);
                writer.FinishRow();
                writer.WriteDouble(0.5);
                // A ";" inside a value is written as ",", not quoted, so "a;b" reads back as
                // "a,b".
                writer.WriteString("a;b");
                writer.WriteString("");
                writer.FinishRow();
            }
            // An empty string leaves an empty cell, so a row ending in one ends with ";".
            Assert.Equal("name;;-3\n0.5;a,b;\n", text.ToString());
            using var reader = new CsvReader(new StringReader(text.ToString()));
            Assert.Equal(new[] { "name", "", "-3" }, reader.ReadRow().Select(c => c.Value).ToArray());
            Assert.Equal(new[] { (0, 1, "0.5"), (1, 1, "a,b"), (2, 1, "") }, reader.ReadRow().Select(c => (c.Column, c.Row, c.Value)).ToArray());
            // At end of input ReadRow gives an empty row.
            Assert.Empty(reader.ReadRow());
        }

        [Fact]
        public void C4_CsvWriter_QuotesLeadingQuoteAndKeepsDoubles()
        {
            var text = new StringWriter();
            using (var writer = new CsvWriter(text))
            {
                // A value starting with a quote, even a lone quote, reads back unchanged, and
                // -12345678901.25 keeps all its digits.
                writer.WriteString("\"x\" y");
                writer.WriteString("\"");
                writer.WriteDouble(-12345678901.25);
                writer.FinishRow();
                writer.WriteString("z");
                writer.FinishRow();
            }
            using var reader = new CsvReader(new StringReader(text.ToString()));
            Assert.Equal(new[] { "\"x\" y", "\"", "-12345678901.25", "z" }, reader.ReadToEnd().Select(c => c.Value).ToArray());
        }

        [Fact]
        public void C4_CsvReader_QuotesAndEmptyCells()
        {
            // A quoted cell keeps ";", CRLF, and a doubled quote as one quote, while an unquoted
            // cell is trimmed, so " w " reads as "w". The leading ";" makes an empty first cell.
            using var reader = new CsvReader(new StringReader(";\" x;\"\"y\r\nz\" ; w \r\nlast"));
            var cells = reader.ReadToEnd().Select(c => (c.Column, c.Row, c.Value)).ToArray();
            Assert.Equal(new[] { (0, 0, ""), (1, 0, " x;\"y\r\nz"), (2, 0, "w"), (0, 1, "last") }, cells);
        }
    }
}
