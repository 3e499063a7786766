/*
 * Copies one HTTP transport stream URL into the tuner pipeline without interruption. OpenInput
 * starts ProcessInput in the background and reports success at once. ProcessInput reconnects
 * whenever the response ends or fails, until it is cancelled or the retry budget is used up, and
 * then completes the source. CompleteAsyncCore cancels and awaits that loop before it disposes the
 * HttpClient.
 */
#pragma warning disable CS1591

using System;
using System.IO;
using System.IO.Pipelines;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Emby.TV.Dtv.Hls.Migration;
using Emby.TV.Dtv.Model.Options;
using Emby.TV.TsProcessor.DataFlow.Input;
using MediaBrowser.Model.Logging;

namespace Emby.TV.Dtv.Hls.Input
{
    public class HttpSource : TunerStreamSourceBase
    {
        private const int DefaultBufferSize = 65536;
        private const int DefaultMinimumReadSize = 16384;

        private readonly string url;
        private readonly ILogger logger;
        private readonly int reconnectionAttempts;
        private readonly HttpClient httpClient;

        private Task processInputTask;

        public HttpSource(string url, HttpOptions httpOptions, HttpClientHandler httpClientHandler, ILogger logger,  CancellationToken cancellationToken) :
            base(DefaultBufferSize, DefaultMinimumReadSize)
        {
            this.logger = logger;
            this.url = url;
            this.CancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

            var options = httpOptions;
            // Passing false leaves the caller's handler alive when this client is disposed.
            this.httpClient = new HttpClient(httpClientHandler, false);
            this.httpClient.Timeout = TimeSpan.FromSeconds(options.ConnectionTimeout);
            this.httpClient.DefaultRequestHeaders.UserAgent.Add(ProductInfoHeaderValue.Parse(options.UserAgent));
            this.httpClient.DefaultRequestHeaders.CacheControl = CacheControlHeaderValue.Parse("no-cache");
            this.reconnectionAttempts = options.RequestRetries;

            this.PickFirstProgram = true;
        }

        protected CancellationTokenSource CancellationTokenSource { get; private set; }

        public override Task<bool> OpenInput()
        {
            // Always reports success before any connection is made; connection failures show up
            // only in the loop's logging and its completion.
            this.processInputTask = this.ProcessInput(this.CancellationTokenSource.Token);
            return Task.FromResult(true);
        }

        public override bool PickFirstProgram { get; }

        public async Task ProcessInput(CancellationToken cancellationToken)
        {
            int retries = 0;

            // retries counts consecutive failures. With reconnectionAttempts 2, connections are
            // tried at counts 0, 1 and 2, and the third failure is logged and ends the loop.
            while (retries <= this.reconnectionAttempts && !cancellationToken.IsCancellationRequested)
            {
                try
                {
                    // The wait is 1400 ms while retries is 0 or 1 and 100 ms after that. A
                    // response that ends normally resets retries to 0, and the increment below
                    // makes it 1, so the reconnection waits 1400 ms.
                    await Task.Delay(retries > 1 ? 100 : 1400, cancellationToken).ConfigureAwait(false);

                    WebRequest request = new WebRequest(this.httpClient, this.url, 5);

                    using (HttpResponseMessage response = await request.GetStreamResponse(cancellationToken, true).ConfigureAwait(false))
                    using (Stream stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                    {
                        this.logger.Debug("Downloading TS stream {0}", this.url);
                        await stream.CopyToAsync(this.PipeLineWriter, cancellationToken).ConfigureAwait(false);
                        // A response read to its end is not counted as a failure, so a stream can
                        // reconnect any number of times.
                        retries = 0;
                    }
                }
                catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
                {
                    // Only cancellation of this token ends the loop quietly; timeouts and other
                    // cancellations fall to the retry handler.
                    break;
                }
                catch (Exception ex)
                {
                    // With reconnectionAttempts 0, the first failure ends the loop at once.
                    if (retries >= this.reconnectionAttempts)
                    {
                        this.logger.ErrorException("Error copying live stream, giving up.", ex);
                        break;
                    }
                    this.logger.ErrorException("Error copying live stream, will keep trying.", ex);
                }

                retries++;
            }

            // Reached on every exit, so the pipeline is always completed.
            this.processInputTask = null;
            this.logger.Debug("HTTP TS source completed");
            this.Complete();
        }


        protected override async Task CompleteAsyncCore()
        {
            // The loop is cancelled only while it is still running, and the method waits for it
            // before disposing the client the loop reads from.
            if (this.processInputTask != null && !this.processInputTask.IsCompleted)
            {
                this.CancellationTokenSource?.Cancel();
                this.CancellationTokenSource = null;

                await this.processInputTask.ConfigureAwait(false);
            }

            await base.CompleteAsyncCore().ConfigureAwait(false);
            this.httpClient?.Dispose();
        }
    }
}
