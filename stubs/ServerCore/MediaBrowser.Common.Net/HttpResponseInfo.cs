// Stand-in for the server core: the response to an HttpRequestOptions.
using System;
using System.IO;

namespace MediaBrowser.Common.Net
{
    public class HttpResponseInfo : IDisposable
    {
        public Stream Content { get; set; }

        public void Dispose()
        {
            Content?.Dispose();
        }
    }
}
