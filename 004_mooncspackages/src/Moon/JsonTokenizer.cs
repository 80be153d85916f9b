/*
 * Splits JSON text into tokens one at a time for the parser. Each call to Next skips whitespace,
 * classifies the first remaining character and returns the token together with the unconsumed
 * remainder. Strings are unescaped into the caller's StringBuilder. Any other run of characters,
 * including true, false and null, becomes a Primitive: its raw text is copied into that builder
 * and also wrapped in a JsonNumber. No state is kept between calls, so the caller passes the
 * returned remainder back in as the next span.
 */
using System;
using System.Text;

namespace Moon {
  public static class JsonTokenizer {
    /// <summary>
    /// Consumes <see cref="Substr"/> and returns a corresponding <see cref="JsonToken"/>.
    /// Some tokens, translate the remaining inputs.
    /// For example a JsonToken.String operates on quoteted inputs, and will translate
    /// backslash-escaped sequences into the provided <see cref="StringBuilder"/>.
    /// The <see cref="StringBuilder"/> if used, is cleared upon use.
    /// </summary>
    public static JsonToken Next(string json, Substr span, out Substr remainder, StringBuilder buffer, out JsonNumber number) {
      {
        // Empty or whitespace-only input yields Break, which the parser treats as the end of
        // input.
        var searcher = span.SkipWhile(JsonUtil.IsWhitespace);
        remainder = searcher.Remainder;
        if (remainder.Length == 0) {
          number = default;
          return JsonToken.Break;
        }
      }

      // Each structural character consumes exactly one character. Commas and colons come back as
      // separator tokens, and the caller skips them rather than checking them here.
      switch (remainder[0]) {
        case '{':
          remainder = remainder.ShrinkBy1();
          number = default;
          return JsonToken.ObjectBeg;
        case '}':
          remainder = remainder.ShrinkBy1();
          number = default;
          return JsonToken.ObjectEnd;
        case '[':
          remainder = remainder.ShrinkBy1();
          number = default;
          return JsonToken.ArrayBeg;
        case ']':
          remainder = remainder.ShrinkBy1();
          number = default;
          return JsonToken.ArrayEnd;
        case ',':
          remainder = remainder.ShrinkBy1();
          number = default;
          return JsonToken.SeparatorComma;
        case ':':
          remainder = remainder.ShrinkBy1();
          number = default;
          return JsonToken.SeparatorColon;
        case '\"':
          ParseString(json, ref remainder, buffer);
          number = default;
          return JsonToken.String;
        // Any other leading character, such as a digit, a minus sign or a letter, starts a
        // primitive value, and its syntax is not checked here.
        default:
          number = ParseNumber(json, remainder, out remainder, buffer);
          return JsonToken.Primitive;
      }
    }

    static void ParseString(string json, ref Substr remainder, StringBuilder buffer) {
      // Drops the opening quote, and clears the buffer so it holds only this string's decoded
      // text.
      remainder = remainder.ShrinkBy1();
      buffer.Clear();
      while (remainder.Length > 0) {
        var character = remainder[0];
        remainder = remainder.ShrinkBy1();
        switch (character) {
          default:
            buffer.Append(character);
            break;
          // The closing quote has already been consumed, so the remainder starts just after the
          // string.
          case '\"':
            return;
          case '\\':
            if (remainder.Length > 0) {
              switch (remainder[0]) {
                case 'b':
                  remainder = remainder.ShrinkBy1();
                  buffer.Append('\b');
                  continue;
                case 't':
                  remainder = remainder.ShrinkBy1();
                  buffer.Append('\t');
                  continue;
                case 'n':
                  remainder = remainder.ShrinkBy1();
                  buffer.Append('\n');
                  continue;
                case 'f':
                  remainder = remainder.ShrinkBy1();
                  buffer.Append('\f');
                  continue;
                case 'r':
                  remainder = remainder.ShrinkBy1();
                  buffer.Append('\r');
                  continue;
                case '\\':
                  remainder = remainder.ShrinkBy1();
                  buffer.Append('\\');
                  continue;
                case '/':
                  remainder = remainder.ShrinkBy1();
                  buffer.Append('/');
                  continue;
                case '\'':
                  remainder = remainder.ShrinkBy1();
                  buffer.Append('\'');
                  continue;
                case '\"':
                  remainder = remainder.ShrinkBy1();
                  buffer.Append('\"');
                  continue;
                case 'u':
                  remainder = remainder.ShrinkBy1();
                  var code = 0;
                  var digits = 0;
                  while (digits < 4 && remainder.Length > 0 && Uri.IsHexDigit(remainder[0])) {
                    code = (code << 4) | Uri.FromHex(remainder[0]);
                    remainder = remainder.ShrinkBy1();
                    digits++;
                  }
                  buffer.Append((char) code);
                  continue;
              }
            }
            // An escape letter that is not listed falls out of both switches. The backslash is
            // then dropped and the next character is read as an ordinary one on the next pass. A
            // backslash at the very end of the input ends the loop.
            break;
        }
      }
      // Reached only when the input runs out before a closing quote, so the next call to Next
      // returns Break.
      remainder = Substr.Empty;
    }

    static JsonNumber ParseNumber(string json, Substr span, out Substr remainder, StringBuilder buffer) {
      // The value ends at whitespace, a comma, or a closing brace or bracket. For "12.5, 3", Found
      // is "12.5" and the remainder starts at the comma.
      var numberSpan = span.SkipWhile(static character => !JsonUtil.IsWhitespace(character) && character != ',' && character != '}' && character != ']');
      remainder = numberSpan.Remainder;
      // The raw text is also copied into the buffer so a Primitive can be read back as a string,
      // for example "true" when reading a bool.
      numberSpan.Found.ToStringInto(buffer.Clear());
      return new JsonNumber(json, numberSpan.Found);
    }
  }
}
