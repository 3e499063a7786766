// Stand-in for the server core: the response to an HttpRequestOptions.
using System;
using System.IO;

namespace MediaBrowser.Common.Net
{
    public class HttpResponseInfo : IDisposable
    {
        public Stream Content { get; set; }

        public long? ContentLength { get; set; }

        public string ContentType { get; set; }

        /// <summary>The URL that answered, after redirects.</summary>
        public string ResponseUrl { get; set; }

        public void Dispose()
        {
            Content?.Dispose();
        }
    }
}
