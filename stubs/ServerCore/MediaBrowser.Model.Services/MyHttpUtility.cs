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

        /// <summary>The URL without the named query fields.</summary>
        public static string RemoveQueryParamsFromUrl(ReadOnlySpan<char> url, string[] names)
        {
            var text = url.ToString();
            var index = text.IndexOf('?');
            if (index < 0)
            {
                return text;
            }

            var query = RemoveQueryParamsFromQueryString(text.Substring(index), names);
            return text.Substring(0, index) + (query == "?" ? string.Empty : query);
        }

    }
}
