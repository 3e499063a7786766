/*
 * Gives the image providers a plain download of an image URL, without the bearer token that
 * EntryPoint.GetResponse adds.
 */
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;

namespace Tvdb
{
    /// <summary>
    /// The image providers' download of an image through the server's HTTP client.
    /// </summary>
    public abstract class TvdbBaseImageProvider : BaseImageProvider
    {
        private readonly IHttpClient _httpClient;

        protected TvdbBaseImageProvider(IHttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public Task<HttpResponseInfo> GetImageResponse(string url, CancellationToken cancellationToken)
        {
            // No other request options are set, so the HTTP client's defaults apply.
            return _httpClient.GetResponse(new HttpRequestOptions
            {
                CancellationToken = cancellationToken,
                Url = url
            });
        }
    }
}
