// Stand-in for the server core: a request for a URL or a local file.
using System;
using System.Collections.Generic;
using System.Threading;
using MediaBrowser.Model.IO;

namespace MediaBrowser.Common.Net
{
    public class HttpRequestOptions
    {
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
