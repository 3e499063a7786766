// Stand-in for the server core: string helpers.
using System;

namespace MediaBrowser.Model.Extensions
{
    /// <summary>
    /// Ordinal ignore-case helpers; ContainsIgnoreCase is false for any null.
    /// </summary>
    public static class StringHelper
    {
        public static bool EqualsIgnoreCase(this string str1, string str2)
        {
            return string.Equals(str1, str2, StringComparison.OrdinalIgnoreCase);
        }

        public static bool ContainsIgnoreCase(this string str, string value)
        {
            return str != null && value != null && str.Contains(value, StringComparison.OrdinalIgnoreCase);
        }

        public static string Replace(string str, string oldValue, string newValue, StringComparison comparison)
        {
            return str.Replace(oldValue, newValue, comparison);
        }
    }
}
