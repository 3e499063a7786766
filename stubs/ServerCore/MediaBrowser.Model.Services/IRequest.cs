// Stand-in for the server core: an HTTP request as the core hands it to a service.
using System.Collections.Specialized;
using System.Threading;

namespace MediaBrowser.Model.Services
{
    public interface IRequest
    {
        CancellationToken CancellationToken { get; }

        bool IsLocal { get; }

        string PathInfo { get; }

        /// <summary>The path with its query string.</summary>
        string RawUrl { get; }

        string RemoteIp { get; }

        /// <summary>Request headers, names compared ignoring case; null for a header not sent.</summary>
        NameValueCollection Headers { get; }
    }
}
