/*
 * Null-safe string checks as extension methods; IsEmpty and IsNotEmpty both return false for null.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities
{
    using System;
    
    public static class StringExtension
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNotNullOrEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public static bool IsEmpty(this string value)
        {
            return value != null && IsSimpleEmpty(value);
        }

        public static bool IsNotEmpty(this string value)
        {
            return value != null && !IsSimpleEmpty(value);
        }

        private static bool IsSimpleEmpty(string value)
        {
            // Only the space character is removed, so "   " counts as empty while a tab or newline
            // does not.
            return value.Replace(" ", "") == string.Empty;
        }
    }
}
