// Stand-in for the server core: builds non-JSON results (text, streams, files).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MediaBrowser.Model.Services;

namespace MediaBrowser.Controller.Net
{
    public interface IHttpResultFactory
    {
        /// <summary>The object as the response body, serialized as JSON.</summary>
        object GetResult(IRequest requestContext, object result);

        object GetResult(IRequest requestContext, ReadOnlySpan<char> content, string contentType, IDictionary<string, string> responseHeaders = null);

        /// <summary>A file-like result: the options' headers, and its content unless it answers a HEAD request.</summary>
        Task<object> GetStaticResult(IRequest requestContext, StaticResultOptions options);

        Task<object> GetStaticFileResult(IRequest requestContext, StaticFileResultOptions options);
    }
}
