// Stand-in for the server core: opens URLs and local files.
using System;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using MediaBrowser.Model.MediaInfo;

namespace MediaBrowser.Controller.IO
{
    public interface IIOManager
    {
        Task<HttpResponseInfo> GetResponse(HttpRequestOptions options);

        /// <summary>Opens the URL (Http) or the file (File) of the options.</summary>
        Task<HttpResponseInfo> GetResponse(HttpRequestOptions options, MediaProtocol protocol);

        /// <summary>Http for http(s) URLs, else File.</summary>
        MediaProtocol GetPathProtocol(ReadOnlySpan<char> path);

        /// <summary>A connection that the requests carrying it in HttpRequestOptions.ConnectionContext share; disposed by the caller.</summary>
        IDisposable GetConnectionContext(HttpRequestOptions options, MediaProtocol protocol);

        /// <summary>The URL or path, resolved against the one of the playlist that names it.</summary>
        string MakeAbsolute(string url, string parentUrl, MediaProtocol parentProtocol);
    }
}
