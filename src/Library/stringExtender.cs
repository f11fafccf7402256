using System.Globalization;

namespace Library
{
    public static class stringExtender
    {
        /// <summary>
        /// czy tekst jest liczba w podanym formacie
        /// </summary>
        public static bool IsNumeric(this string text, NumberFormatInfo format)
        {
            return double.TryParse(text, NumberStyles.Float, format, out _);
        }
    }
}
