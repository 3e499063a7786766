// Stand-in for the server core: its HTTP client service; a status other than success throws HttpException.
using System.Threading.Tasks;

namespace MediaBrowser.Common.Net
{
    public interface IHttpClient
    {
        Task<HttpResponseInfo> GetResponse(HttpRequestOptions options);

        /// <summary>Sends the request with the method (GET, POST...) and RequestContent as its body when set.</summary>
        Task<HttpResponseInfo> SendAsync(HttpRequestOptions options, string httpMethod);
    }
}
