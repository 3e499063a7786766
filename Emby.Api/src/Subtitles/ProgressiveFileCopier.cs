/*
 * Streams a subtitle conversion job's output file to an HTTP response while the job may still be
 * writing it. The file is opened through the IO manager and optionally moved to a start offset. It
 * is then copied to the response writer in repeated passes, with a short pause between passes,
 * until the job reports completion. One final pass then sends any remaining bytes. The headers
 * given to the constructor are exposed unchanged as the response headers.
 */
using System;
using System.Collections.Generic;
using System.IO.Pipelines;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.IO;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.Services;

namespace Emby.Api.Subtitles
{
    public sealed class ProgressiveFileCopier : IAsyncStreamWriter, IHasHeaders
    {
        private readonly IIOManager _iOManager;
        private readonly ILogger _logger;
        private readonly ISubtitleConversionJob _subtitleConversionJob;

        private readonly Dictionary<string, string> _outputHeaders;
        private readonly IStreamHelper _streamHelper;

        private long _bytesWritten;

        public long StartPosition { get; set; }
        public bool AllowEndOfFile = true;

        public ProgressiveFileCopier(
            IIOManager iOManager,
            ISubtitleConversionJob subtitleConversionJob,
            Dictionary<string, string> outputHeaders,
            ILogger logger,
            IStreamHelper streamHelper)
        {
            _subtitleConversionJob = subtitleConversionJob;
            _iOManager = iOManager;
            _outputHeaders = outputHeaders;
            _logger = logger;
            _streamHelper = streamHelper;
        }

        public IDictionary<string, string> Headers => _outputHeaders;

        public async Task WriteToAsync(IResponse response, CancellationToken cancellationToken)
        {
            var outputStream = response.OutputWriter;

            // Read-write sharing lets this reader open the file while the conversion job may still
            // hold it open for writing.
            using (var ioResponse = await _iOManager.GetResponse(new HttpRequestOptions
            {
                Url = _subtitleConversionJob.OutputPath,
                FileOpenOptions = FileOpenOptions.SequentialScan | FileOpenOptions.Asynchronous,
                FileShareMode = FileShareMode.ReadWrite,
                CancellationToken = cancellationToken,
                FileBufferSize = 0
            }).ConfigureAwait(false))
            using (var inputStream = ioResponse.Content)
            {
                // A zero or negative start position leaves the stream at its beginning; a
                // StartPosition of 4096 skips the first 4096 bytes.
                if (StartPosition > 0)
                {
                    inputStream.Position = StartPosition;
                }

                // Each pass picks up where the previous one stopped, because the same input stream
                // and its position are reused across passes.
                while (!_subtitleConversionJob.IsCompleted)
                {
                    await _streamHelper.CopyToAsync(inputStream, outputStream, 81920, 20, cancellationToken)
                        .ConfigureAwait(false);

                    if (!_subtitleConversionJob.IsCompleted)
                    {
                        // The 100 ms pause avoids busy looping while no new data exists; a
                        // cancelled token ends the wait by throwing.
                        await Task.Delay(100, cancellationToken).ConfigureAwait(false);
                    }
                }

                // Copies whatever was written after the last pass, once the job has completed.
                await _streamHelper.CopyToAsync(inputStream, outputStream, 81920, 20, cancellationToken)
                    .ConfigureAwait(false);
            }
        }
    }
}
