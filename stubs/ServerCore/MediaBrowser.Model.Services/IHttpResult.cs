// Stand-in for the server core: a result that sets its own status and content type.
using System.Net;

namespace MediaBrowser.Model.Services
{
    public interface IHttpResult
    {
        string ContentType { get; set; }

        int Status { get; set; }

        HttpStatusCode StatusCode { get; set; }

        IRequest RequestContext { get; set; }
    }
}
