// Stand-in for the server core: a result made by the result factory: content, its type, headers and status.
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace MediaBrowser.ServerCore
{
    public class HttpResult
    {
        public byte[] Content { get; set; }

        public string ContentType { get; set; }

        public int StatusCode { get; set; } = 200;

        public IDictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        public async Task WriteAsync(HttpResponse response)
        {
            response.StatusCode = StatusCode;
            response.ContentType = ContentType;
            foreach (var header in Headers)
            {
                response.Headers[header.Key] = header.Value;
            }

            await response.Body.WriteAsync(Content ?? new byte[0]).ConfigureAwait(false);
        }
    }
}
