// Stand-in for the server core: opens URLs (over HTTP) and local files for the parts that read media sources.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.IO;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.Net;
using HttpRequestOptions = MediaBrowser.Common.Net.HttpRequestOptions;
using HttpResponseInfo = MediaBrowser.Common.Net.HttpResponseInfo;

namespace MediaBrowser.ServerCore
{
    public class IOManager : IIOManager
    {
        private static readonly HttpClient SharedClient = new HttpClient(new SocketsHttpHandler { AutomaticDecompression = System.Net.DecompressionMethods.All }) { Timeout = Timeout.InfiniteTimeSpan };

        public Task<HttpResponseInfo> GetResponse(HttpRequestOptions options) => GetResponse(options, GetPathProtocol(options.Url.AsSpan()));

        public async Task<HttpResponseInfo> GetResponse(HttpRequestOptions options, MediaProtocol protocol)
        {
            if (protocol == MediaProtocol.File)
            {
                var path = options.Url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(options.Url).LocalPath : options.Url;
                var file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete, 81920, FileOptions.Asynchronous);
                return new HttpResponseInfo { Content = file, ContentLength = file.Length, ContentType = MimeTypes.GetMimeType(path, false), ResponseUrl = options.Url };
            }

            var client = (options.ConnectionContext as ConnectionContext)?.Client ?? SharedClient;
            using var timeout = CancellationTokenSource.CreateLinkedTokenSource(options.CancellationToken);
            if (options.TimeoutMs > 0)
            {
                timeout.CancelAfter(options.TimeoutMs);
            }

            var request = new HttpRequestMessage(HttpMethod.Get, options.Url);
            foreach (var header in options.RequestHeaders)
            {
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            HttpResponseMessage response;
            try
            {
                response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, timeout.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException) when (!options.CancellationToken.IsCancellationRequested)
            {
                throw new HttpException("GET " + (options.LogUrl ?? options.Url) + " timed out") { IsTimedOut = true };
            }
            catch (HttpRequestException ex)
            {
                throw new HttpException("GET " + (options.LogUrl ?? options.Url) + " failed: " + ex.Message) { StatusCode = ex.StatusCode };
            }

            if (!response.IsSuccessStatusCode)
            {
                response.Dispose();
                throw new HttpException("GET " + (options.LogUrl ?? options.Url) + " answered " + (int)response.StatusCode) { StatusCode = response.StatusCode };
            }

            var content = options.BufferContent
                ? new MemoryStream(await response.Content.ReadAsByteArrayAsync(options.CancellationToken).ConfigureAwait(false), false)
                : await response.Content.ReadAsStreamAsync(options.CancellationToken).ConfigureAwait(false);
            return new HttpResponseInfo
            {
                Content = content,
                ContentLength = response.Content.Headers.ContentLength,
                ContentType = response.Content.Headers.ContentType?.MediaType,
                ResponseUrl = response.RequestMessage?.RequestUri?.ToString() ?? options.Url,
            };
        }

        public MediaProtocol GetPathProtocol(ReadOnlySpan<char> path)
        {
            return path.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || path.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                ? MediaProtocol.Http
                : MediaProtocol.File;
        }

        public IDisposable GetConnectionContext(HttpRequestOptions options, MediaProtocol protocol)
        {
            return new ConnectionContext(protocol == MediaProtocol.Http && options.SingleTcpConnection);
        }

        public string MakeAbsolute(string url, string parentUrl, MediaProtocol parentProtocol)
        {
            if (GetPathProtocol(url.AsSpan()) == MediaProtocol.Http || Path.IsPathRooted(url))
            {
                return url;
            }

            return parentProtocol == MediaProtocol.Http
                ? new Uri(new Uri(parentUrl), url).ToString()
                : Path.GetFullPath(Path.Combine(Path.GetDirectoryName(parentUrl) ?? string.Empty, url));
        }

        /// <summary>With a single TCP connection, the requests of the context go through their own one-connection client.</summary>
        private sealed class ConnectionContext : IDisposable
        {
            public ConnectionContext(bool singleConnection)
            {
                Client = singleConnection
                    ? new HttpClient(new SocketsHttpHandler { MaxConnectionsPerServer = 1 }) { Timeout = Timeout.InfiniteTimeSpan }
                    : null;
            }

            public HttpClient Client { get; }

            public void Dispose() => Client?.Dispose();
        }
    }
}
