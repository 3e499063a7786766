// Stand-in for the server core: string helpers.
using System;

namespace MediaBrowser.Model.Extensions
{
    public static class StringHelper
    {
        public static bool EqualsIgnoreCase(string str1, string str2)
        {
            return string.Equals(str1, str2, StringComparison.OrdinalIgnoreCase);
        }
    }
}
