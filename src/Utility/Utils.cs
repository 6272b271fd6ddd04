/*
 * Lenient conversions as extension methods on any object. Null and DBNull become an empty string,
 * and text that does not parse as an int becomes 0.
 */
using System;

namespace MILELOR.Utility
{
    /// <summary>
    /// 类型转换
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// 转为字符串, null 为空串
        /// </summary>
        public static string ToStringEx(this object obj, bool trim = false)
        {
            string s = obj == null || obj == DBNull.Value ? string.Empty : obj.ToString();
            return trim ? s.Trim() : s;
        }

        /// <summary>
        /// 转为整数, 无法转换时为 0
        /// </summary>
        public static int ToIntEx(this object obj)
        {
            int i;
            // "1.5" or "abc" fails TryParse and gives 0, the same as null.
            return int.TryParse(obj.ToStringEx(true), out i) ? i : 0;
        }
    }
}
