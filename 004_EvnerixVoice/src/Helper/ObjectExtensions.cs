/*
 * Lenient conversions that return 0 or "" instead of throwing when the input is missing or
 * unparseable.
 */
namespace Evnerix.Voice.Helper
{
    /// <summary>
    /// 对象扩展方法
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// 将值转换为int型
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>int</returns>
        public static int ToInt(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return 0;

            // int.TryParse with default styles accepts surrounding spaces but not decimals: " 7 "
            // gives 7, while "12.5" gives 0.
            if (int.TryParse(value, out int value1))
                return value1;

            return 0;
        }

        /// <summary>
        /// 将任意对象转换为string类型
        /// </summary>
        /// <param name="value">任意对象</param>
        /// <returns>string</returns>
        public static string ToStr(this object value)
        {
            // Null, and any object whose ToString returns "", both give "".
            if (value == null || value.ToString() == "")
                return "";
            return value.ToString();
        }

        public static double ToDouble(this string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return 0;

            // double.TryParse uses the current culture, so decimal and group separators depend on
            // the machine's locale.
            if (double.TryParse(value, out double result)) return result;
            return 0;
        }
    }
}
