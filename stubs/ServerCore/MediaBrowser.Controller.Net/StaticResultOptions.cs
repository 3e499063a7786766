// Stand-in for the server core: a static (file-like) result: its type, length, date and a factory of its content.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Emby.Server.Implementations.HttpServer;

namespace MediaBrowser.Controller.Net
{
    public class StaticResultOptions
    {
        public IDictionary<string, string> ResponseHeaders { get; set; } = new Dictionary<string, string>();
        public DateTimeOffset? DateLastModified { get; set; }
        public bool IsHeadRequest { get; set; }
        public string ContentType { get; set; }
        public long? ContentLength { get; set; }
        public Guid CacheKey { get; set; }

        /// <summary>Makes the content from (offset, length).</summary>
        public Func<long, long, CancellationToken, Task<StreamHandler>> ContentFactory { get; set; }
    }
}
