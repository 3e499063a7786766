/*
 * An HTTP result that carries a status code and writes its status message as a UTF-8 plain-text
 * body. The body goes straight into the response's PipeWriter in chunks, and nothing is written
 * when the message is null or empty.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO.Pipelines;
using MediaBrowser.Model.Services;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Emby.Web.GenericUI.Common
{
    public class HttpErrorResult : IHttpResult, IHasHeaders, IAsyncStreamWriter
    {
        public HttpErrorResult(string statusMessage, HttpStatusCode statusCode)
        {
            Headers = new Dictionary<string, string>();
            Cookies = new List<Cookie>();

            // defaults
            ContentType = "text/plain";

            StatusCode = statusCode;
            StatusMessage = statusMessage;
        }

        public string ContentType { get; set; }
        public IDictionary<string, string> Headers { get; }
        public List<Cookie> Cookies { get; }
        public int Status{ get; set; }
        public string StatusMessage { get; set; }
        /// <summary>
        /// StatusCode has no storage of its own: it casts to and from the integer Status, so
        /// setting either one changes both.
        /// </summary>
        public HttpStatusCode StatusCode
        {
            get => (HttpStatusCode) this.Status;
            set => this.Status = (int) value;
        }

        [AllowNull]
        public IRequest RequestContext { get; set; }

        public Task WriteToAsync(IResponse response, CancellationToken cancellationToken)
        {
            if (!string.IsNullOrEmpty(StatusMessage))
            {
                return Write(response, StatusMessage, cancellationToken);
            }

            return Task.CompletedTask;
        }

        private Task Write(IResponse response, string text, CancellationToken cancellationToken)
        {
            const int chunkSize = 4096;

            var encoding = System.Text.Encoding.UTF8;
            // GetMaxByteCount gives the worst case for a full chunk, 12291 bytes for 4096 chars in
            // UTF-8, so every buffer requested is large enough for any chunk.
            int maxByteCount = encoding.GetMaxByteCount(chunkSize);
            PipeWriter pw = response.OutputWriter;

            for (int i = 0; i < text.Length;)
            {
                // A 10000-char message is encoded as chunks of 4096, 4096 and 1808 chars, and each
                // chunk advances the writer by its actual byte count.
                int charCount = System.Math.Min(chunkSize, text.Length - i);
                var memory = pw.GetMemory(maxByteCount);

                unsafe
                {
                    fixed (char* data = text.AsSpan(i, charCount))
                    fixed (byte* buffer = memory.Span)
                    {
                        int byteCount = encoding.GetBytes(data, charCount, buffer, maxByteCount);
                        pw.Advance(byteCount);
                    }
                }

                i += charCount;
            }

            return Task.CompletedTask;
        }
    }
}
