/*
 * Reads a live HLS stream into the tuner pipeline. OpenInput first calls ListStreams, which
 * follows variant playlists down to one media playlist and drops leading segments to reach the
 * requested start. Only if that succeeds does OpenInput start ProcessInput in the background.
 * ProcessInput pops segments in order, fetches any missing encryption key, copies each segment
 * (decrypted if needed) into PipeLineWriter, and reloads the media playlist when it runs low. The
 * linked CancellationTokenSource lets the caller's token, CompleteAsyncCore or a fatal download
 * error stop the loop, and the HttpClient is disposed only after that loop has been awaited.
 */
#pragma warning disable CS1591

using System;
using System.IO;
using System.IO.Pipelines;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Emby.TV.Dtv.Hls.Encryption;
using Emby.TV.Dtv.Hls.Migration;
using Emby.TV.Dtv.Hls.PlayLists;
using Emby.TV.Dtv.Hls.PlayLists.Entries;
using Emby.TV.Dtv.Hls.PlayLists.Enums;
using Emby.TV.Dtv.Model.Options;
using Emby.TV.TsProcessor.DataFlow.Input;
using MediaBrowser.Model.Logging;

namespace Emby.TV.Dtv.Hls.Input
{
    public class HlsSource : TunerStreamSourceBase
    {
        /// <summary>
        /// Passed to the base buffer and also used as the BufferedStream size around encrypted
        /// segments.
        /// </summary>
        private const int DefaultBufferSize = 65536;
        private const int DefaultMinimumReadSize = 16384;

        private readonly string url;
        private readonly int startSegment;
        /// <summary>
        /// Always true here, so ListStreams logs the variant list whenever it has fewer than 15
        /// entries.
        /// </summary>
        private readonly bool listVariants;
        /// <summary>
        /// Zero means ProcessInput has no segment limit and runs until the playlist is exhausted or
        /// cancelled.
        /// </summary>
        private readonly int maxSegmentCount;
        private readonly ILogger logger;
        private readonly IptvStreamSelectionOptions options;
        /// <summary>
        /// When non-empty, it replaces option-based selection of the first-level variant, and
        /// ListStreams throws if no entry matches it.
        /// </summary>
        private readonly string selectedVariantUri = null;
        private readonly HttpClient httpClient;
        /// <summary>
        /// Retries per segment after the first failure: with 2, a segment gets three attempts
        /// before the error ends the stream.
        /// </summary>
        private readonly int reconnectionAttempts;


        /// <summary>
        /// ListStreams sets this to null first and then to the resolved media playlist;
        /// ProcessInput consumes it by popping segments and reloads it in place.
        /// </summary>
        private MediaPlayList playlist = null;
        private VariantPlayList masterPlaylist = null;
        /// <summary>
        /// Set by OpenInput, cleared by ProcessInput when it exits, and awaited by
        /// CompleteAsyncCore so the client is not disposed mid-download.
        /// </summary>
        private Task processInputTask = null;

        public HlsSource(string url, int startSegment, HttpOptions httpOptions, HttpClientHandler httpClientHandler, ILogger logger, IptvStreamSelectionOptions options, string selectedVariantUri, CancellationToken cancellationToken) :
            base(DefaultBufferSize, DefaultMinimumReadSize)
        {
            this.logger = logger;
            this.options = options;
            this.selectedVariantUri = selectedVariantUri;
            this.url = url;
            this.startSegment = startSegment;
            this.listVariants = true;
            this.maxSegmentCount = 0;
            // Passing false leaves the caller's handler alive when this client is disposed in
            // CompleteAsyncCore.
            this.httpClient = new HttpClient(httpClientHandler, false);
            this.httpClient.Timeout = TimeSpan.FromSeconds(httpOptions.ConnectionTimeout);
            this.httpClient.DefaultRequestHeaders.UserAgent.Add(ProductInfoHeaderValue.Parse(httpOptions.UserAgent));
            this.httpClient.DefaultRequestHeaders.CacheControl = CacheControlHeaderValue.Parse("no-cache");
            this.reconnectionAttempts = httpOptions.RequestRetries;
            // Linked so that either the caller's token or this source's own Cancel call stops
            // ProcessInput.
            this.CancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            this.playlist = new MediaPlayList(this.httpClient, this.logger, false);

            this.PickFirstProgram = true;
        }

        protected CancellationTokenSource CancellationTokenSource { get; private set; }

        public override bool PickFirstProgram { get; }

        /// <summary>
        /// Returns false without starting any download when no playable media playlist is found;
        /// exceptions from ListStreams reach the caller, and the started task is stored, not
        /// awaited.
        /// </summary>
        public override async Task<bool> OpenInput()
        {
            bool isValidList = await this.ListStreams(this.CancellationTokenSource.Token).ConfigureAwait(false);

            if (isValidList)
            {
                this.processInputTask = this.ProcessInput(this.CancellationTokenSource.Token);
            }

            return isValidList;
        }

        /// <summary>
        /// Loads the configured URL once for inspection and does not touch the playlist fields used
        /// for streaming; returns null if loading fails.
        /// </summary>
        public async Task<PlayListBase> GetPlayList(bool logVariants, CancellationToken cancellationToken)
        {
            PlayListBase plist = await PlayListBase.LoadPlayList(this.url, this.httpClient, this.logger, cancellationToken, true, null, false).ConfigureAwait(false);
            if (plist == null) return null;
            this.logger.Debug("Downloaded {0}", plist);

            if (plist is VariantPlayList variants)
            {
                if (logVariants)
                {
                    this.logger.Info("VARIANTS:");

                    for (int i = 0; i < variants.EntryCount; i++)
                    {
                        this.logger.Info(variants.EntryFromIndex(i)?.ToString());
                    }
                }
            }

            return plist;
        }

        /// <summary>
        /// Runs until the segment queue is empty, the optional limit is reached or the token is
        /// cancelled; every exit path ends by clearing the task and calling Complete.
        /// </summary>
        public async Task ProcessInput(CancellationToken cancellationToken)
        {
            try
            {
                int segmentIndex = 0;

                while (this.playlist.SegmentCount() > 0 &&
                       (this.maxSegmentCount == 0 || segmentIndex < this.maxSegmentCount) &&
                       !cancellationToken.IsCancellationRequested)
                {
                    // Removing from the front makes SegmentCount shrink, which drives the reload
                    // check after the segment.
                    this.playlist.PopFirstSegment(out MediaSegment currentSegment);
                    int currentRetry = 0;

                    while (true)
                    {
                        try
                        {
                            // The key is stored on the segment's EncryptionInfo, so a retry of the
                            // same segment skips this download.
                            if (currentSegment.EncryptionInfo != null &&
                                currentSegment.EncryptionInfo.Key == null)
                            {
                                WebRequest encryptionKeyRequest = new WebRequest(this.httpClient, currentSegment.EncryptionInfo.Uri, 5);
                                byte[] key = await encryptionKeyRequest.DownloadByteArray(cancellationToken).ConfigureAwait(false);
                                currentSegment.EncryptionInfo.Key = key;

                                // A missing key is thrown as an ordinary error, so it uses the
                                // same retry budget as a failed segment.
                                if (currentSegment.EncryptionInfo.Key == null)
                                {
                                    throw new InvalidOperationException(
                                        $"HlsSource: Unable to retrieve encryption key from: {currentSegment.EncryptionInfo.Uri}"
                                    );
                                }
                            }

                            string url = this.playlist.BuildURL(currentSegment.Uri);
                            WebRequest request = new WebRequest(this.httpClient, url, 5);
                            this.logger.Info("Download segment {0}", url);

                            using (HttpResponseMessage response = await request.GetStreamResponse(cancellationToken, true).ConfigureAwait(false))
                            using (Stream stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                            {
                                // A null stream skips this segment without a retry and moves on to
                                // the next one.
                                if (stream == null)
                                {
                                    this.logger.Error("Error downloading segment {0}", currentSegment.Uri);
                                    break;
                                }

                                if (currentSegment.EncryptionInfo != null)
                                {
                                    try
                                    {
                                        using (BufferedStream bufferedStream = new BufferedStream(stream, DefaultBufferSize))
                                        {
                                            // The playlist's media sequence is handed to the
                                            // decryptor together with the key information.
                                            using (Stream decryptedStream = Decryptor.GetDecryptedStream(bufferedStream, currentSegment.EncryptionInfo, this.playlist.MediaSequence))
                                            {
                                                this.logger.Debug("Downloading encrypted segment {0}", currentSegment.Uri);
                                                await decryptedStream.CopyToAsync(this.PipeLineWriter, cancellationToken).ConfigureAwait(false);
                                                this.logger.Debug("End downloading encrypted segment {0}", currentSegment.Uri);
                                            }
                                        }
                                    }
                                    catch (System.Security.Cryptography.CryptographicException)
                                    {
                                        // Decryption failures are ignored while shutting down;
                                        // otherwise the rethrow reaches the general catch below
                                        // and counts as a retry.
                                        if (this.CancellationTokenSource != null &&
                                            !this.CancellationTokenSource.IsCancellationRequested &&
                                            !this.IsCompletionRequested)
                                        {
                                            throw;
                                        }
                                    }

                                    // Leaving here stops the plain copy below from running on the
                                    // already consumed stream.
                                    break;
                                }

                                this.logger.Debug("Downloading segment {0}", currentSegment.Uri);
                                await stream.CopyToAsync(this.PipeLineWriter, cancellationToken).ConfigureAwait(false);
                            }

                            break;
                        }
                        catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
                        {
                            // Only cancellation of this token ends the loop quietly; other
                            // OperationCanceledExceptions, such as an HttpClient timeout, fall to
                            // the retry handler.
                            throw;
                        }
                        catch (Exception ex)
                        {
                            // With reconnectionAttempts 2, failures raise currentRetry to 1 and
                            // then 2, and the third failure is rethrown to the outer handler.
                            if (currentRetry >= reconnectionAttempts)
                            {
                                throw;
                            }

                            this.logger.Error("Error copying live stream, will retry. (Retry {0} of {1}): {2}", ++currentRetry, this.reconnectionAttempts, ex.Message);
                        }

                        try
                        {
                            // A 500 ms pause separates attempts on the same segment; cancellation
                            // during the pause ends the stream.
                            await Task.Delay(500, cancellationToken).ConfigureAwait(false);
                        }
                        catch (OperationCanceledException)
                        {
                            throw;
                        }
                    }

                    // The playlist is refreshed while one segment is still queued, so the next
                    // download does not wait. A non-updatable playlist is never reloaded, so the
                    // loop ends after its last segment.
                    if (this.playlist.SegmentCount() < 2 &&
                        this.playlist.Updatable &&
                        !cancellationToken.IsCancellationRequested)
                    {
                        await this.playlist.Reload(cancellationToken).ConfigureAwait(false);

                        // Polls while the list is empty and TerminationUTC has not passed. With
                        // TargetDuration 6 the wait is 3 s, and with TargetDuration 2 the 2 s
                        // floor applies. Once TerminationUTC passes with nothing queued, the outer
                        // loop condition ends the stream.
                        while (this.playlist.SegmentCount() == 0 &&
                               DateTimeOffset.UtcNow <= this.playlist.TerminationUTC &&
                               !cancellationToken.IsCancellationRequested)
                        {
                            await Task.Delay(TimeSpan.FromSeconds(Math.Max(2d, this.playlist.TargetDuration / 2d)), cancellationToken).ConfigureAwait(false);

                            // A failed reload while waiting is treated as fatal rather than
                            // retried.
                            if (await this.playlist.Reload(cancellationToken).ConfigureAwait(false) == false)
                            {
                                throw new InvalidOperationException("Unable to reload HLS playlist.");
                            }
                        }
                    }

                    segmentIndex++;
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Any error that escaped the retries lands here, is logged, and stops this source
                // through its own token.
                this.logger.ErrorException("Error receiving HLS live stream.", ex);

                if (!this.CancellationTokenSource.IsCancellationRequested)
                {
                    this.CancellationTokenSource.Cancel();
                }
            }

            // Cleared before Complete so CompleteAsyncCore sees the task as gone.
            this.processInputTask = null;
            this.logger.Debug("HLS playlist completed");
            this.Complete();
        }

        /// <summary>
        /// Resolves the configured URL to a media playlist with segments and trims it to
        /// startSegment. Returns false for load failures, no matching variant or an empty playlist,
        /// and throws for an unknown explicit variant or a non-media result.
        /// </summary>
        protected async Task<bool> ListStreams(CancellationToken cancellationToken)
        {
            // Reset first so a failed resolution leaves no playlist from an earlier call.
            this.playlist = null;
            this.masterPlaylist = null;

            PlayListBase plist = await PlayListBase.LoadPlayList(this.url, this.httpClient, this.logger, cancellationToken, false, null, false).ConfigureAwait(false);
            if (plist == null) return false;

            if (plist.Type == PlayListType.MASTER_PLAYLIST)
            {
                throw new InvalidOperationException(string.Format("Playlist is neither media nor variant playlist: {0}", this.url));
            }

            if (plist is VariantPlayList variantPlaylist)
            {
                this.logger.Debug("Downloaded {0}", plist);

                this.masterPlaylist = variantPlaylist;

                if (this.listVariants && this.masterPlaylist.EntryCount < 15)
                {
                    this.logger.Info("VARIANTS:");

                    for (int i = 0; i < this.masterPlaylist.EntryCount; i++)
                    {
                        this.logger.Info(this.masterPlaylist.EntryFromIndex(i)?.ToString());
                    }
                }

                // Each pass picks a variant, loads its media playlist and, if LoadURL fails,
                // deletes that variant and picks again from the remaining entries.
                while (true)
                {
                    PlaylistEntryBase selectedVariant;

                    if (!string.IsNullOrEmpty(this.selectedVariantUri))
                    {
                        selectedVariant = this.masterPlaylist.SelectEntryByVariantUrl(this.selectedVariantUri);
                        if (selectedVariant == null)
                        {
                            throw new ArgumentException("Unable to find the specified variant from the specified variant uri");
                        }
                    }
                    else
                    {
                        selectedVariant = this.masterPlaylist.SelectEntry(this.options);
                    }

                    if (selectedVariant == null)
                    {
                        this.logger.Error("Could not find a matching stream in master playlist");
                        return false;
                    }

                    this.logger.Debug("Selected playlist: {0}", selectedVariant);

                    // Variant URIs are resolved against the master playlist's location.
                    string nextUrl = this.masterPlaylist.BuildURL(selectedVariant.Uri);
                    PlayListBase plist2 = await PlayListBase.LoadPlayList(nextUrl, this.httpClient, this.logger, cancellationToken, true, null, false).ConfigureAwait(false);
                    if (plist2 == null) return false;

                    // Check if it wasn't a master playlist with single variant
                    if (plist2 is VariantPlayList variants2)
                    {
                        // The second level is always chosen by the stream options, even when an
                        // explicit variant URI picked the first level.
                        PlaylistEntryBase selectedVariant2 = variants2.SelectEntry(this.options);
                        if (selectedVariant2 == null)
                        {
                            this.logger.Error("Could not find a matching stream in variant playlist");
                            return false;
                        }

                        this.logger.Debug("Selected variant playlist: {0}", selectedVariant2);

                        nextUrl = variants2.BuildURL(selectedVariant2.Uri);
                        plist2 = await PlayListBase.LoadPlayList(nextUrl, this.httpClient, this.logger, cancellationToken, true, null, false).ConfigureAwait(false);
                    }

                    // A failed second-level load yields null, which also fails this test and
                    // throws.
                    if (plist2 is not MediaPlayList)
                    {
                        throw new InvalidOperationException("playList2 is not a media playlist");
                    }

                    this.playlist = plist2 as MediaPlayList;

                    // Example: with three variants whose first two fail, both are deleted in turn;
                    // if the third fails as well, EntryCount is 1 and resolution gives up.
                    if (await this.playlist.LoadURL(nextUrl, cancellationToken).ConfigureAwait(false))
                    {
                        break;
                    }
                    else if (this.masterPlaylist.EntryCount == 1)
                    {
                        this.logger.Error("No more media playlist to try, giving up");
                        return false;
                    }
                    else
                    {
                        this.masterPlaylist.DeleteEntry(selectedVariant);
                    }
                }
            }
            else if (plist is MediaPlayList mediaPlaylist)
            {
                // A media playlist given directly is used as loaded, without a further LoadURL
                // call.
                this.playlist = mediaPlaylist;
            }
            else
            {
                this.logger.Error("Invalid playlist type, expected a media playlist");
                return false;
            }

            this.logger.Debug("Downloaded {0}", this.playlist);

            // Despite its name, this holds the number of segments to keep, counted from the end of
            // the list.
            int skipSegments = this.playlist.SegmentCount();
            if (skipSegments == 0)
            {
                this.logger.Error("Empty HLS media playlist");
                return false;
            }

            if (this.startSegment > 0)
            {
                // For a positive startSegment, that many leading segments are dropped. With 10
                // segments and startSegment 3, 7 are kept. At or past the end, only the
                // last segment is kept.
                if (skipSegments <= this.startSegment)
                {
                    this.logger.Warn("Playlist has only {0} segments, starting at last one", skipSegments);
                    skipSegments = 1;
                }
                else
                {
                    skipSegments -= this.startSegment;
                }
            }
            else
            {
                // A negative startSegment keeps that many trailing segments: with 10 segments and
                // -3, the last 3 remain, while with 2 segments and -3 both remain. A startSegment
                // of zero keeps all segments.
                if (this.startSegment < 0)
                {
                    if (skipSegments < -this.startSegment)
                    {
                        this.logger.Warn("Playlist has only {0} segments, starting at first one", skipSegments);
                    }
                    else
                    {
                        skipSegments = -this.startSegment;
                    }
                }
            }

            if (this.playlist.SegmentCount() > skipSegments)
            {
                this.logger.Debug("Dropping initial segments");
            }

            // Dropping from the front leaves exactly skipSegments segments, the newest ones.
            while (this.playlist.SegmentCount() > skipSegments)
            {
                this.playlist.PopFirstSegment();
            }

            return true;
        }

        /// <summary>
        /// Cancels first so the running download loop can finish, waits for it, completes the base
        /// and only then disposes the client that loop was using.
        /// </summary>
        protected override async Task CompleteAsyncCore()
        {
            this.CancellationTokenSource?.Cancel();
            this.CancellationTokenSource = null;

            if (this.processInputTask != null && !this.processInputTask.IsCompleted)
            {
                await this.processInputTask.ConfigureAwait(false);
            }

            await base.CompleteAsyncCore().ConfigureAwait(false);
            this.httpClient?.Dispose();
        }
    }
}
