using System;
using System.Threading.Tasks;

namespace BridaLio.Tools
{
    /// <summary>
    /// 字符串帮助类
    /// </summary>
    public static class StringHelper
    {
        public static bool IsValid(this string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        public static string GetValue(this string value, bool trim)
        {
            return GetValue(value, string.Empty, trim);
        }

        public static string GetValue(this string value, string fallback, bool trim)
        {
            if (!value.IsValid())
            {
                return fallback;
            }
            return trim ? value.Trim() : value;
        }

        public static string LowerCase(this string value, bool trim)
        {
            return value.GetValue(trim).ToLowerInvariant();
        }

        public static int ToInt32(this string value)
        {
            return value.ToInt32(0);
        }

        public static int ToInt32(this string value, int defaultValue)
        {
            int result;
            return int.TryParse(value.GetValue(true), out result) ? result : defaultValue;
        }

        public static DateTime? ToDateTime(this string value, DateTime? defaultValue)
        {
            DateTime result;
            return DateTime.TryParse(value.GetValue(true), out result) ? result : defaultValue;
        }

        public static bool IsStopped(this Task task)
        {
            return task.IsCompleted;
        }
    }
}
