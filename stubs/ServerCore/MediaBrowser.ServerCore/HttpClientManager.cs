// Stand-in for the server core: its HTTP client, on System.Net.Http. A GET with CacheMode.Unconditional is answered
// from memory while the kept copy is younger than CacheLength; a status other than success throws HttpException.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using MediaBrowser.Model.Net;
using HttpRequestOptions = MediaBrowser.Common.Net.HttpRequestOptions;
using HttpResponseInfo = MediaBrowser.Common.Net.HttpResponseInfo;

namespace MediaBrowser.ServerCore
{
    public class HttpClientManager : IHttpClient
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly ConcurrentDictionary<string, (DateTimeOffset Time, byte[] Content)> _cache = new ConcurrentDictionary<string, (DateTimeOffset, byte[])>();

        public Task<HttpResponseInfo> GetResponse(HttpRequestOptions options) => SendAsync(options, "GET");

        public async Task<HttpResponseInfo> SendAsync(HttpRequestOptions options, string httpMethod)
        {
            var cacheable = options.CacheMode == CacheMode.Unconditional && string.Equals(httpMethod, "GET", StringComparison.OrdinalIgnoreCase);
            if (cacheable && _cache.TryGetValue(options.Url, out var cached) && DateTimeOffset.UtcNow - cached.Time < options.CacheLength)
            {
                return new HttpResponseInfo { Content = new MemoryStream(cached.Content, false) };
            }

            using var request = new HttpRequestMessage(new HttpMethod(httpMethod.ToUpperInvariant()), options.Url);
            foreach (var header in options.RequestHeaders)
            {
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            if (options.RequestContent != null)
            {
                request.Content = new StringContent(options.RequestContent, Encoding.UTF8, options.RequestContentType ?? "application/json");
            }

            var response = await Client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, options.CancellationToken).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                response.Dispose();
                throw new HttpException(httpMethod + " " + options.Url + " answered " + (int)response.StatusCode) { StatusCode = response.StatusCode };
            }

            if (!options.BufferContent && !cacheable)
            {
                return new HttpResponseInfo { Content = await response.Content.ReadAsStreamAsync(options.CancellationToken).ConfigureAwait(false) };
            }

            using (response)
            {
                var content = await response.Content.ReadAsByteArrayAsync(options.CancellationToken).ConfigureAwait(false);
                if (cacheable)
                {
                    // The copy is kept only in memory and is lost when the process ends, unlike
                    // the server core, which keeps Unconditional responses as files in its cache
                    // folder.
                    _cache[options.Url] = (DateTimeOffset.UtcNow, content);
                }

                return new HttpResponseInfo { Content = new MemoryStream(content, false) };
            }
        }
    }
}
