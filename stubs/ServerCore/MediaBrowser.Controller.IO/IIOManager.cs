// Stand-in for the server core: opens URLs and local files.
using System.Threading.Tasks;
using MediaBrowser.Common.Net;

namespace MediaBrowser.Controller.IO
{
    public interface IIOManager
    {
        Task<HttpResponseInfo> GetResponse(HttpRequestOptions options);
    }
}
