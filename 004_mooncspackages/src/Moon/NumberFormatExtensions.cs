using System.Globalization;

namespace Moon
{
    /// <summary>
    /// Text with at most 9 significant digits (a float round-trips), a double as the shortest text that reads back the same value; invariant culture.
    /// </summary>
    public static class NumberFormatExtensions
    {
        public static string ToStringF9(this float value) => value.ToString("G9", CultureInfo.InvariantCulture);
        public static string ToStringF9(this double value) => value.ToString("R", CultureInfo.InvariantCulture);
        /// <summary>
        /// Decimal also uses G9, so digits past the ninth significant one are rounded away. For
        /// example, 1.23456789012m gives "1.23456789".
        /// </summary>
        public static string ToStringF9(this decimal value) => value.ToString("G9", CultureInfo.InvariantCulture);
    }
}
