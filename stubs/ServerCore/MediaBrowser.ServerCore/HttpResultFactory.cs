// Stand-in for the server core: the result factory that services use for text, stream and file results.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Services;

namespace MediaBrowser.ServerCore
{
    public class HttpResultFactory : IHttpResultFactory
    {
        public object GetResult(IRequest requestContext, object result) => result;

        public Task<object> GetStaticResult(IRequest requestContext, StaticResultOptions options) => Task.FromResult<object>(new StaticResult(options));

        public object GetResult(IRequest requestContext, ReadOnlySpan<char> content, string contentType, IDictionary<string, string> responseHeaders)
        {
            var result = new HttpResult { Content = Encoding.UTF8.GetBytes(content.ToArray()), ContentType = contentType };
            foreach (var header in responseHeaders ?? new Dictionary<string, string>())
            {
                result.Headers[header.Key] = header.Value;
            }

            return result;
        }
    }
}
