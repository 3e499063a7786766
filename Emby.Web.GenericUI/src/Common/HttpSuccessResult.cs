/*
 * Builds a fixed success response: status 200 with a text/plain body that is the StatusMessage
 * text, "SUCCESS" by default. WriteToAsync streams that text into the response's pipe writer as
 * UTF-8, chunk by chunk, and writes nothing when the message is null or empty. Headers and Cookies
 * are get-only and start empty, so callers fill the supplied collections instead of replacing
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO.Pipelines;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.Services;

namespace Emby.Web.GenericUI.Common
{
    /// <summary>
    /// Result with specific code and message.
    /// </summary>
    public class HttpSuccessResult : IHttpResult, IHasHeaders, IAsyncStreamWriter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HttpSuccessResult" /> class.
        /// </summary>
        public HttpSuccessResult()
        {
            Headers = new Dictionary<string, string>();
            Cookies = new List<Cookie>();

            ContentType = "text/plain";
            StatusCode = HttpStatusCode.OK;
            StatusMessage = "SUCCESS";
        }

        /// <inheritdoc />
        public string ContentType { get; set; }

        /// <inheritdoc />
        public IDictionary<string, string> Headers { get; }

        /// <inheritdoc />
        public List<Cookie> Cookies { get; }

        /// <inheritdoc />
        public int Status { get; set; }

        /// <inheritdoc />
        public string StatusMessage { get; set; }

        /// <inheritdoc />
        public HttpStatusCode StatusCode
        {
            // StatusCode is only a cast view over Status, so setting either one changes both; 200
            // reads back as OK.
            get => (HttpStatusCode)Status;
            set => Status = (int)value;
        }

        /// <inheritdoc />
        public IRequest RequestContext { get; set; }

        /// <inheritdoc />
        public Task WriteToAsync(IResponse response, CancellationToken cancellationToken)
        {
            if (!string.IsNullOrEmpty(StatusMessage))
            {
                return Write(response, StatusMessage, cancellationToken);
            }

            return Task.CompletedTask;
        }

        private async Task Write(IResponse response, string text, CancellationToken cancellationToken)
        {
            var encoding = Encoding.UTF8;
            const int MaxCharBytesSize = 4096;
            // For UTF-8 this is the worst case (4096 + 1) * 3 = 12291 bytes, so every buffer
            // requested below can hold any chunk.
            var maxByteCount = encoding.GetMaxByteCount(MaxCharBytesSize);
            var streamWriter = response.OutputWriter;

            var length = text.Length;

            for (var i = 0; i < length; i += MaxCharBytesSize)
            {
                // The last chunk takes the remainder; a 5000-character message gives chunks of
                // 4096 and 904.
                var count = Math.Min(MaxCharBytesSize, length - i);

                var memory = streamWriter.GetMemory(maxByteCount);

                // Get bytes, and advance the write head
                var span = text.AsSpan(i, count);
                Span<byte> pointerTospan;
                unsafe
                {
                    // Pinning both spans lets the pointer overload of GetBytes encode straight
                    // into the writer's buffer.
                    fixed (char* charPointer = &span.GetPinnableReference())
                    {
                        pointerTospan = memory.Span;
                        fixed (byte* bytesptr = &pointerTospan.GetPinnableReference())
                        {
                            var written = encoding.GetBytes(charPointer, count, bytesptr, maxByteCount);

                            // Advance commits exactly the encoded byte count, so the next
                            // GetMemory continues after these bytes.
                            streamWriter.Advance(written);
                        }
                    }
                }

                // Flushing after each chunk hands its bytes to the reader and checks the
                // cancellation token between chunks.
                await streamWriter.FlushAsync(cancellationToken).ConfigureAwait(false);
            }
        }
    }
}
