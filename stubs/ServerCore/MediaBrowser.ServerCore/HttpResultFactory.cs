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

        /// <summary>Reads the file, sharing it as the options say, and answers with its bytes.</summary>
        public async Task<object> GetStaticFileResult(IRequest requestContext, StaticFileResultOptions options)
        {
            try
            {
                var share = options.FileShare == MediaBrowser.Model.IO.FileShareMode.ReadWrite ? System.IO.FileShare.ReadWrite : System.IO.FileShare.Read;
                byte[] content;
                // The whole file is read into memory and answered with status 200, with no Range
                // handling, unlike the server core, which answers a Range request for a static
                // file with only the requested bytes.
                using (var stream = new System.IO.FileStream(options.Path, System.IO.FileMode.Open, System.IO.FileAccess.Read, share))
                using (var memory = new System.IO.MemoryStream())
                {
                    await stream.CopyToAsync(memory).ConfigureAwait(false);
                    content = memory.ToArray();
                }

                options.OnComplete?.Invoke();
                return new HttpResult { Content = content, ContentType = MediaBrowser.Model.Net.MimeTypes.GetMimeType(options.Path) };
            }
            catch
            {
                options.OnError?.Invoke();
                throw;
            }
        }

        public object GetResult(IRequest requestContext, ReadOnlySpan<char> content, string contentType, IDictionary<string, string> responseHeaders = null)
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
