/*
 * String extension helpers that wrap framework calls so that bad input never throws.
 */
namespace Ping.EntityFramework.Utils.Extension
{
    /// <summary>
    /// 字符串扩展方法
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// 是否为null或空字符串
        /// </summary>
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
        /// <summary>
        /// 转换为bool,无法转换时返回false
        /// </summary>
        public static bool ToBool(this string value)
        {
            bool result;
            // On failure TryParse sets result to false, so null, empty or "yes" all give false.
            bool.TryParse(value, out result);
            return result;
        }
        /// <summary>
        /// 转换为int,无法转换时返回0
        /// </summary>
        public static int ToInt(this string value)
        {
            int result;
            // Null, "abc" and out-of-range text such as "3000000000" all give 0, so a real 0
            // cannot be told apart from a failure.
            int.TryParse(value, out result);
            return result;
        }
        /// <summary>
        /// 转换为float,无法转换时返回0
        /// </summary>
        public static float ToFloat(this string value)
        {
            float result;
            // Parses with the current culture, so "1.5" may fail and give 0 where the decimal
            // separator is a comma.
            float.TryParse(value, out result);
            return result;
        }
        /// <summary>
        /// 是否为整数
        /// </summary>
        public static bool IsInt(this string value)
        {
            int result;
            return int.TryParse(value, out result);
        }
    }
}
