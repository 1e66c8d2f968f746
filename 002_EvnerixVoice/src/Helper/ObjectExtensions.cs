using System;

namespace Evnerix.Voice.Helper
{
    /// <summary>
    /// The string extensions.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// The to int.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static int ToInt(this string value)
        {
            // Unparseable or null input gives 0, so "abc" and "0" both become 0.
            int.TryParse(value, out int num);
            return num;
        }

        /// <summary>
        /// The to String.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static string ToStr(this object value)
        {
            // Null becomes an empty string, never null.
            return value?.ToString()??string.Empty;
        }

        /// <summary>
        /// The to double.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static double ToDouble(this string value)
        {
            // Parses with the current culture, so "1.5" can read differently under a comma-decimal
            // culture; failure gives 0.
            double.TryParse(value, out double num);
            return num;
        }
    }
}
