// Stand-in for the server core: the result of GetStaticResult: headers from the options, then (unless HEAD) the
// content from the options' factory, whose handlers are disposed once it is sent.
using System.Collections.Generic;
using System.Globalization;
using System.IO.Pipelines;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Services;

namespace MediaBrowser.ServerCore
{
    /// <summary>
    /// Range headers are ignored and content is always requested from offset 0 in this stub, unlike
    /// the server core, which answers byte-range requests with partial content.
    /// </summary>
    public class StaticResult : IAsyncStreamWriter, IHasHeaders
    {
        private readonly StaticResultOptions _options;

        public StaticResult(StaticResultOptions options)
        {
            _options = options;
            Headers = new Dictionary<string, string>(options.ResponseHeaders ?? new Dictionary<string, string>());
            Headers["Content-Type"] = options.ContentType ?? "application/octet-stream";
            if (options.ContentLength.HasValue)
            {
                Headers["Content-Length"] = options.ContentLength.Value.ToString(CultureInfo.InvariantCulture);
            }

            if (options.DateLastModified.HasValue)
            {
                Headers["Last-Modified"] = options.DateLastModified.Value.ToString("r", CultureInfo.InvariantCulture);
            }

            Headers["ETag"] = "\"" + options.CacheKey.ToString("N") + "\"";
        }

        public IDictionary<string, string> Headers { get; }

        public async Task WriteToAsync(IResponse response, CancellationToken cancellationToken)
        {
            if (_options.IsHeadRequest)
            {
                return;
            }

            var content = await _options.ContentFactory(0, _options.ContentLength ?? 0, cancellationToken).ConfigureAwait(false);
            try
            {
                await content.Stream.CopyToAsync(response.OutputWriter, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                foreach (var handler in content.Handlers ?? new System.IDisposable[0])
                {
                    handler.Dispose();
                }
            }
        }
    }
}
