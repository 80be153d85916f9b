using System.Globalization;

namespace Moon
{
    public static class NumberFormatExtensions
    {
        public static string ToStringF9(this float value) => value.ToString("F9", CultureInfo.InvariantCulture);
        public static string ToStringF9(this double value) => value.ToString("F9", CultureInfo.InvariantCulture);
        public static string ToStringF9(this decimal value) => value.ToString("F9", CultureInfo.InvariantCulture);
    }
}
