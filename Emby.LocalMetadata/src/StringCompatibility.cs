/*
 * String extension methods that accept a StringComparison argument and route to existing string
 * methods. The char overloads of Contains and IndexOf use the plain char search and do not use the
 * comparison value.
 */
using System;
using System.Linq;
using System.Text;

namespace Emby.LocalMetadata
{
    public static class StringCompatibility
    {
        internal static bool Contains(this string val, char srch, StringComparison stringComparison)
        {
            return val.Contains(srch);
        }
        internal static bool Contains(this string val, string srch, StringComparison stringComparison)
        {
            return val.IndexOf(srch, stringComparison) != -1;
        }

        internal static bool StartsWith(this string val, char srch)
        {
            // True only when the first occurrence is at index 0, so an empty string gives false.
            return val.IndexOf(srch) == 0;
        }

        internal static int IndexOf(this string val, char srch, StringComparison stringComparison)
        {
            return val.IndexOf(srch);
        }

        /// <summary>
        /// With str "aXbx", oldValue "x", newValue "-" and OrdinalIgnoreCase, matches at 1 and 3
        /// give "a-b-".
        /// </summary>
        internal static string Replace(this string str, string oldValue, string newValue, StringComparison comparison)
        {
            StringBuilder sb = new StringBuilder();

            int previousIndex = 0;
            int index = str.IndexOf(oldValue, comparison);
            while (index != -1)
            {
                sb.Append(str.Substring(previousIndex, index - previousIndex));
                sb.Append(newValue);
                // Searching resumes after the match in the source string, so text inserted from
                // newValue is never searched again.
                index += oldValue.Length;

                previousIndex = index;
                index = str.IndexOf(oldValue, index, comparison);
            }
            sb.Append(str.Substring(previousIndex));

            return sb.ToString();
        }
    }
}
