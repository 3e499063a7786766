// Stand-in for the server core: URL helpers of the HTTP server.
using System;
using System.Linq;

namespace MediaBrowser.Model.Services
{
    public static class MyHttpUtility
    {
        /// <summary>The URL without the query parameters of the given names (case-insensitive).</summary>
        public static string RemoveQueryParamsFromUrl(ReadOnlySpan<char> url, string[] names)
        {
            var text = url.ToString();
            var index = text.IndexOf('?');
            if (index < 0)
            {
                return text;
            }

            var kept = text.Substring(index + 1).Split('&')
                .Where(p => !names.Any(n => string.Equals(p.Split('=')[0], n, StringComparison.OrdinalIgnoreCase)))
                .ToArray();
            return kept.Length == 0 ? text.Substring(0, index) : text.Substring(0, index + 1) + string.Join("&", kept);
        }
    }
}
