using System;
using System.Collections.Generic;

namespace Emby.Media.Common.DataConversion
{
    public static class ParseHelper
    {
        /// <summary>
        /// True when the tags hold the key with the given value, compared case-insensitively.
        /// </summary>
        public static bool HasEntry(IDictionary<string, string> tags, string key, string value)
        {
            return tags != null && tags.TryGetValue(key, out var entry) && EqualsNoCase(entry, value);
        }

        public static bool EqualsNoCase(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
