// Stand-in for the server core: URL helpers.
using System;
using System.Linq;

namespace MediaBrowser.Model.Services
{
    public static class MyHttpUtility
    {
        /// <summary>The query (with or without its leading '?') without the named fields; the names match case-insensitively.</summary>
        public static string RemoveQueryParamsFromQueryString(string queryString, string[] names)
        {
            if (string.IsNullOrEmpty(queryString))
            {
                return queryString;
            }

            var prefix = queryString.StartsWith('?') ? "?" : string.Empty;
            var kept = queryString.Substring(prefix.Length).Split('&', StringSplitOptions.RemoveEmptyEntries)
                .Where(p => !names.Contains(p.Split('=')[0], StringComparer.OrdinalIgnoreCase));
            return prefix + string.Join("&", kept);
        }
    }
}
