// Stand-in for the server core: a request for a URL or a local file.
using System;
using System.Collections.Generic;
using System.Threading;
using MediaBrowser.Model.IO;

namespace MediaBrowser.Common.Net
{
    public class HttpRequestOptions
    {
        public HttpRequestOptions()
        {
        }

        /// <summary>Options for a media source's URL: its required headers are sent.</summary>
        public HttpRequestOptions(MediaBrowser.Model.Dto.MediaSourceInfo mediaSource)
        {
            foreach (var header in mediaSource.RequiredHttpHeaders)
            {
                RequestHeaders[header.Key] = header.Value;
            }
        }

        /// <summary>The URL as it goes to the log; the Url when null.</summary>
        public string LogUrl { get; set; }

        public int TimeoutMs { get; set; }

        public bool EnableHttpCompression { get; set; } = true;

        public bool LogResponseHeaders { get; set; }

        public bool SingleTcpConnection { get; set; }

        public bool EnableAutomaticTimeouts { get; set; } = true;

        /// <summary>Which parts of the URL the log masks.</summary>
        public UrlLogSanitation Sanitation { get; } = new UrlLogSanitation();

        /// <summary>A connection (from IIOManager.GetConnectionContext) that requests share.</summary>
        public IDisposable ConnectionContext { get; set; }

        public string Url { get; set; }
        public FileOpenOptions FileOpenOptions { get; set; }
        public FileShareMode FileShareMode { get; set; }
        public int FileBufferSize { get; set; }
        public CancellationToken CancellationToken { get; set; }

        public Dictionary<string, string> RequestHeaders { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string RequestContent { get; set; }

        public string RequestContentType { get; set; }

        /// <summary>With Unconditional, a GET is answered from the cache while its copy is younger than CacheLength.</summary>
        public CacheMode CacheMode { get; set; }

        public TimeSpan CacheLength { get; set; }

        /// <summary>True (default): the content is read whole before the response is handed back.</summary>
        public bool BufferContent { get; set; } = true;
    }
}
