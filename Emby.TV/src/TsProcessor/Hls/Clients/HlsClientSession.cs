/*
 * Serves one HLS client its own master and media playlists, built from a segment hub. That hub is
 * either the shared source hub or a private hub fed by a live transcoder. The constructor runs
 * Initialize, which waits for the program's streams to be known by listening to the decoding
 * context, then decides whether video or audio must be transcoded. After that the session follows
 * hub events and rebuilds its in-memory media playlist on thread-pool tasks.
 * GetMediaPlayListStream serves that playlist and GetSegmentAccessorFromFileName resolves segment
 * requests. A semaphore created with no free slot keeps playlist reads waiting until Initialize or
 * Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Emby.Hls.Model.Playlists;
using Emby.Hls.Model.Playlists.Enums;
using Emby.Hls.Model.Playlists.Items;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Containers;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Encoder;
using Emby.TV.Dtv.Model.Base;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Options;
using Emby.TV.TsProcessor.Common;
using Emby.TV.TsProcessor.Hls.Enums;
using Emby.TV.TsProcessor.Hls.HlsTranscoding;
using Emby.TV.TsProcessor.Hls.Segments;
using Emby.TV.TsProcessor.Hls.Segments.IO;
using MediaBrowser.Controller.Channels;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.System;
using CollectionType = MediaBrowser.Controller.Channels.CollectionType;

#nullable enable

namespace Emby.TV.TsProcessor.Hls.Clients
{
    /// <summary>
    /// SessionIndex keeps playlist file names and transcoder output locations apart between
    /// sessions that share one source output folder.
    /// </summary>
    public class HlsClientSession : CommonBase, IHasHlsSegmentHub, IDisposable
    {
        /// <summary>
        /// Used for both the playlist files and the in-memory playlist stream. It is constructed
        /// with false, so no byte-order mark is associated with it.
        /// </summary>
        private static readonly Encoding Utf8NoBomEncoding = new UTF8Encoding(false);

        private readonly string logFolder;
        private readonly string logFilePrefix;
        private readonly EncodingOptions encodingOptions;
        private readonly EncodingDiagnosticOptions diagnosticOptions;
        private readonly object masterPlayListLock;
        private readonly object mediaPlayListLock;
        private readonly StreamInfo? preliminaryStreamInfo; // must check for null

        private readonly TvChannelStreams? savedChannelStreams; // required
        private readonly BitRate? videoBitRate;     // must check for null
        private readonly HlsSegmentHub? sourceSegmentHub;  // required
        private readonly SegmentFileManager sourceHlsFileManager;
        /// <summary>
        /// Gate for GetMediaPlayListStream. It is created with zero of one slots, so readers block
        /// until Initialize has built the playlists and releases it. After that it admits one
        /// reader at a time.
        /// </summary>
        private readonly SemaphoreSlim playlistSemaphore;
        private HlsLiveSegmentTranscoder? transcoder;
        /// <summary>
        /// True only when Initialize created a hub for transcoder output. In that case this session
        /// closes and disposes SegmentHub; otherwise the source hub is left alone.
        /// </summary>
        private bool hasPrivateSegmentHub;
        private SegmentFileManager? hlsFileManager;
        /// <summary>
        /// Set once Initialize has chosen a hub, whether or not a transcoder was created. It stops
        /// the decoding-context handler from initializing a second time.
        /// </summary>
        private bool isTranscoderInitialized;
        private HlsMasterPlaylist? masterPlayList;
        private HlsMediaPlaylist? mediaPlayList;
        private EncodingJobInfo? encodingJobInfo;
        private bool isDisposed;

        public HlsClientSession(
            IServiceRoot serviceRoot,
            StreamInfo streamInfo,
            TvChannelStreams? savedChannelStreams,
            int sessionIndex,
            Luid playSessionId,
            HlsClientSessionConfig sessionConfig,
            BitRate? videoBitRate,
            HlsSegmentHub? sourceSegmentHub,
            SegmentFileManager sourceHlsFileManager,
            ILogger? logger,
            string logFolder,
            string logFilePrefix,
            EncodingOptions encodingOptions,
            EncodingDiagnosticOptions diagnosticOptions)
            : base(serviceRoot, logger)
        {
            SessionIndex = sessionIndex;
            PlaySessionId = playSessionId;

            masterPlayListLock = new object();
            mediaPlayListLock = new object();
            playlistSemaphore = new SemaphoreSlim(0, 1);
            SessionConfig = sessionConfig;
            ClientProfile = sessionConfig.ClientProfile;
            preliminaryStreamInfo = streamInfo;
            this.savedChannelStreams = savedChannelStreams;
            this.videoBitRate = videoBitRate;
            this.sourceSegmentHub = sourceSegmentHub;
            this.sourceHlsFileManager = sourceHlsFileManager;
            this.logFolder = logFolder;
            this.logFilePrefix = logFilePrefix;
            this.encodingOptions = encodingOptions;
            this.diagnosticOptions = diagnosticOptions;

            // With PlayListBaseName "live" and session index 2, these become live_2_master.m3u8
            // and live_2_media0.m3u8. Both go in the source output folder, even when the session
            // uses a private hub.
            MasterPlayListName = $"{sessionConfig.PlayListBaseName}_{sessionIndex.ToString()}_master.m3u8";
            MasterPlayListPath = Path.Combine(sourceHlsFileManager.OutputFolder, MasterPlayListName);

            MediaPlayListName = $"{sessionConfig.PlayListBaseName}_{sessionIndex.ToString()}_media0.m3u8";
            MediaPlayListPath = Path.Combine(sourceHlsFileManager.OutputFolder, MediaPlayListName);

            // Initialize may return before any playlist exists if the stream layout is still
            // unknown. It then runs again from the decoding context's PropertyChanged event.
            Initialize();
        }

        public HlsClientProfile ClientProfile { get; }

        public Luid PlaySessionId { get; }

        public string MasterPlayListName { get; }

        public string MasterPlayListPath { get; }

        public string MediaPlayListName { get; }

        public string MediaPlayListPath { get; }

        public HlsSegmentHub? SegmentHub { get; set; }

        public HlsClientSessionConfig SessionConfig { get; }

        public int SessionIndex { get; }

        /// <summary>
        /// Highest segment number looked up through GetSegmentAccessorFromFileName. Because
        /// Math.Max is used, it never decreases.
        /// </summary>
        public int MaxRequestedSegmentNumber { get; private set; }

        public HlsLiveSegmentTranscoder? Transcoder => transcoder;

        /// <summary>
        /// Stops output without detaching handlers. The transcoder is disposed, and the hub is
        /// closed only if this session owns it, because a shared source hub is not this session's
        /// to close.
        /// </summary>
        public void CloseOutput()
        {
            if (transcoder != null)
            {
                transcoder.Dispose();
            }

            if (hasPrivateSegmentHub)
            {
                SegmentHub?.CloseOutput();
            }
        }

        /// <summary>
        /// Gets SegmentDataAccessor that provides access to SegmentDataProvider from SegmentFileName.
        /// </summary>
        /// <param name="segmentFileName">HLS Segment FileName only (not full path).</param>
        /// <returns>SegmentDataProvider or null if not found.</returns>
        public SegmentDataAccessor? GetSegmentAccessorFromFileName(string? segmentFileName)
        {
            // Linear search over the hub's current segments by file name alone; a name matching no
            // available segment yields null. SegmentHub stays null until Initialize picks a hub,
            // and calling this before then throws on the dereference.
            HlsSourceSegment? sourceSegment = SegmentHub!.AvailableSegments
                .FirstOrDefault(e => e.PrimaryAccessor.FileName == segmentFileName);

            if (sourceSegment != null)
            {
                MaxRequestedSegmentNumber = Math.Max(MaxRequestedSegmentNumber, sourceSegment.SegmentNumber);
            }

            return sourceSegment?.PrimaryAccessor;
        }

        /// <summary>
        /// Gets play list last known version.
        /// </summary>
        /// <param name="token">CancellationToken.</param>
        /// <returns>MemoryStream.</returns>
        public async Task<MemoryStream> GetMediaPlayListStream(CancellationToken token)
        {
            // Waits at most ten seconds. A timeout returns false rather than throwing, so isLocked
            // records whether the finally block owes a Release. Cancelling token throws
            // OperationCanceledException instead.
            bool isLocked = await playlistSemaphore.WaitAsync(10.seconds(), token).ConfigureAwait(false);
            try
            {
                // A timeout, disposal, or a session still waiting for its streams all reach the
                // caller as FileNotFoundException.
                if (isDisposed || !isLocked || mediaPlayList == null || SegmentHub == null)
                {
                    throw new FileNotFoundException("Playlist not available");
                }

                lock (mediaPlayListLock)
                {
                    // An ended playlist holding zero or one segment is reported as not found
                    // rather than served.
                    if (mediaPlayList.EndListTag.IsEnabled && mediaPlayList.MediaSegments.Count <= 1)
                    {
                        throw new FileNotFoundException();
                    }

                    // Rendered from the in-memory model, not read from the media playlist file, so
                    // it includes changes made by UpdateSegments, which never writes the file.
                    MemoryStream playlist = new();
                    playlist.Write(Utf8NoBomEncoding.GetBytes(mediaPlayList.ToString()));
                    playlist.Seek(0, SeekOrigin.Begin);
                    return playlist;
                }
            }
            finally
            {
                if (isLocked)
                {
                    playlistSemaphore.Release();
                }
            }
        }

        /// <summary>
        /// isDisposed makes repeated calls return at once.
        /// </summary>
        public void Dispose()
        {
            if (isDisposed)
            {
                return;
            }

            isDisposed = true;
            // If the gate has no free slot, one is released. A reader still waiting then proceeds,
            // sees isDisposed and throws, instead of waiting out its ten seconds.
            if (playlistSemaphore.CurrentCount == 0)
            {
                playlistSemaphore.Release();
            }

            // Handlers are detached before the hub is disposed so no event reaches a disposed
            // session. The source context's handler is attached while the streams are not yet
            // known, before there is a hub.
            sourceSegmentHub!.ProgramDecodingContext.PropertyChanged -= ProgramDecodingContext_PropertyChanged;
            if (SegmentHub != null)
            {
                SegmentHub.IsOpenChanged -= SegmentHub_IsOpenChanged;
                SegmentHub.InProgressSegmentAdded -= SegmentHub_InProgressSegmentAdded;
                SegmentHub.NewNextUpSegment -= SegmentHub_NewNextUpSegment;
                SegmentHub.SegmentComplete -= SegmentHub_SegmentComplete;
                SegmentHub.SegmentRemoved -= SegmentHub_SegmentRemoved;
            }

            // The transcoder is disposed before a private hub. The source hub is never disposed by
            // this session.
            if (transcoder != null)
            {
                transcoder.Dispose();
            }

            if (hasPrivateSegmentHub)
            {
                SegmentHub?.Dispose();
            }
        }

        /// <summary>
        /// Builds a master playlist with a single variant that points at the media playlist by
        /// relative name, then writes it to disk. videoBitRate must be non-null here. The bandwidth
        /// is its bits per second, so 4 Mbit/s gives 4000000.
        /// </summary>
        [MemberNotNull(nameof(masterPlayList))]
        protected void InitializeMasterPlaylist()
        {
            masterPlayList = new HlsMasterPlaylist();
            masterPlayList.Version = ClientProfile.SupportedHlsVersion;

            HlsVariantItem variantItem = new(0);
            variantItem.StreamInfTag.IsEnabled = true;
            variantItem.StreamInfTag.Bandwidth.Value = (ulong)videoBitRate!.Value.bps;
            variantItem.StreamInfTag.Uri = MediaPlayListName;

            masterPlayList.VariantItems.Add(variantItem);

            WriteMasterPlayList();
        }

        /// <summary>
        /// Builds the media playlist from every segment currently in the hub, with no status filter
        /// and no five-segment window, then writes it to disk. The target duration is the hub's
        /// segment length plus one, so 6 gives 7. The media sequence starts at the first available
        /// segment's number, or at 0 for an empty hub.
        /// </summary>
        [MemberNotNull(nameof(mediaPlayList))]
        protected void InitializeMediaPlaylist()
        {
            List<HlsSourceSegment> allSegments = SegmentHub!.AvailableSegments;

            lock (mediaPlayListLock)
            {
                mediaPlayList = new HlsMediaPlaylist();
                mediaPlayList.Version = ClientProfile.SupportedHlsVersion;
                mediaPlayList.TargetDurationTag.Value = SegmentHub.OutputOptions.SegmentLength + 1;
                mediaPlayList.DiscontinuityTag.IsEnabled = SessionConfig.StartWithDiscontinuity;
                mediaPlayList.IndependentSegmentsTag.IsEnabled = SessionConfig.WriteIndependentSegmentsTag;

                if (allSegments.Count > 0)
                {
                    HlsSourceSegment? firstSequence = allSegments[0];
                    mediaPlayList.MediaSequenceTag.Value = firstSequence.SegmentNumber;
                }
                else
                {
                    mediaPlayList.MediaSequenceTag.Value = 0;
                }
            }

            // It is more efficient to create the segments in a temporary list outside the lock.
            List<HlsMediaSegment> tempList = new(allSegments.Count + 10);

            foreach (HlsSourceSegment sourceSegment in allSegments)
            {
                HlsMediaSegment mediaSegment = new(sourceSegment.SegmentNumber);
                UpdateSegment(mediaSegment, sourceSegment);
                tempList.Add(mediaSegment);
            }

            // Lock a second time to add the temporary list. This reduces the amount of locking time.
            lock (mediaPlayListLock)
            {
                mediaPlayList.MediaSegments.AddRange(tempList);
            }

            WriteMediaPlayList();
        }

        /// <summary>
        /// Live context streams are preferred over savedChannelStreams only when both
        /// ProgramStreams and VideoStreamInfo are set. With no streams at all, it subscribes to the
        /// context and returns, leaving the hub, playlists and gate untouched.
        /// </summary>
        private void Initialize()
        {
            ProgramDecodingContext context = sourceSegmentHub!.ProgramDecodingContext;
            TvChannelStreams? tvChannelStreams = savedChannelStreams;
            if (context.ProgramStreams != null && context.VideoStreamInfo != null)
            {
                tvChannelStreams = context.ProgramStreams;
            }

            if (tvChannelStreams == null || tvChannelStreams.Streams.Count == 0)
            {
                sourceSegmentHub.ProgramDecodingContext.PropertyChanged += ProgramDecodingContext_PropertyChanged;
                return;
            }

            // Only initialize transcoder once
            isTranscoderInitialized = true;
            // On a first pass from the constructor no handler is attached, and removing one that
            // is absent has no effect.
            sourceSegmentHub.ProgramDecodingContext.PropertyChanged -= ProgramDecodingContext_PropertyChanged;

            StreamInfo? streamInfo = preliminaryStreamInfo;
            // By default, video is re-encoded only when the requested codec list is non-empty,
            // none of its entries matches the source codec, and its first entry is h264. For
            // example, source mpeg2video with targets [h264] transcodes, while source h264 with
            // targets [h264, hevc] does not.
            bool isTranscodingVideo = streamInfo != null &&
                                      tvChannelStreams.VideoStream0 != null &&
                                      tvChannelStreams.VideoStream0.CodecName.IsNotEmpty() &&
                                      streamInfo.TargetVideoCodec is { Length: > 0 } &&
                                      !streamInfo.TargetVideoCodec.Any(e => tvChannelStreams.VideoStream0!.CodecName.EqualsIgnoreCase(e)) &&
                                      streamInfo.TargetVideoCodec[0].EqualsIgnoreCase(VideoMediaTypes.h264.ToString());
            // Unless deinterlacing is skipped, interlaced non-HEVC video and frame rates above 30
            // also force re-encoding. A rate of 59.94 qualifies; 29.97 does not.
            if (SessionConfig.SkipDeinterlacing == false)
            {
                if (tvChannelStreams.VideoStream0?.IsInterlaced == true && tvChannelStreams.VideoStream0?.VideoCodec != VideoMediaTypes.hevc)
                {
                    isTranscodingVideo = true;
                }

                if (tvChannelStreams.VideoStream0?.RealFrameRate != null)
                {
                    if ((double)tvChannelStreams.VideoStream0.RealFrameRate!.Value > 30)
                    {
                        isTranscodingVideo = true; // HLS.js has some issue with higher frame rates with software/OpenCL. NVEC doesn't have the issue.
                    }
                }
            }

            // Because && binds tighter than ||, audio is transcoded when there is no stream info,
            // no audio stream or no codec name, or when the codec is none of mp1, mp2 and mp3. An
            // mp2 source with stream info is passed through.
            bool isTranscodingAudio = streamInfo == null ||
                                      tvChannelStreams.AudioStream0 == null ||
                                      !tvChannelStreams.AudioStream0.CodecName.IsNotEmpty() ||
                                      !tvChannelStreams.AudioStream0.CodecName.EqualsIgnoreCase("mp1") &&
                                      !tvChannelStreams.AudioStream0.CodecName.EqualsIgnoreCase("mp2") &&
                                      !tvChannelStreams.AudioStream0.CodecName.EqualsIgnoreCase("mp3");

            // Always and Never override every decision above; any other mode keeps the computed
            // value.
            if (SessionConfig.TranscodeVideo == HlsTranscodeMode.Always)
            {
                isTranscodingVideo = true;
            }
            else if (SessionConfig.TranscodeVideo == HlsTranscodeMode.Never)
            {
                isTranscodingVideo = false;
            }

            if (SessionConfig.TranscodeAudio == HlsTranscodeMode.Always)
            {
                isTranscodingAudio = true;
            }
            else if (SessionConfig.TranscodeAudio == HlsTranscodeMode.Never)
            {
                isTranscodingAudio = false;
            }

            // If either video or audio needs transcoding, the whole session goes through a private
            // hub. Otherwise the source hub and its file manager are shared.
            if (isTranscodingVideo || isTranscodingAudio)
            {
                // Send TS Stream through FFMPEG enabling time synchronization.
                HlsOutputOptions hlsOutputOptions = new()
                {
                    OverwriteExisting = true,
                    SegmentLength = sourceSegmentHub.OutputOptions.SegmentLength,
                    TargetFolder = Path.Combine(
                        sourceSegmentHub.OutputOptions.TargetFolder,
                        $"T{SessionIndex:D}"),
                    MaximumSequenceLength = sourceSegmentHub.OutputOptions.MaximumSequenceLength,
                };

                // In TV test app mode, the output stays in the source folder and is told apart by
                // the output name T{index} instead of a T{index} subfolder, for example T2 for
                // session 2.
                if (SessionConfig.TvTestAppMode)
                {
                    hlsOutputOptions = new HlsOutputOptions
                    {
                        OverwriteExisting = true,
                        OutputName = $"T{SessionIndex:D}",
                        SegmentLength = sourceSegmentHub.OutputOptions.SegmentLength,
                        TargetFolder = sourceSegmentHub.OutputOptions.TargetFolder, //Tv Test App provides the directory.
                        MaximumSequenceLength = sourceSegmentHub.OutputOptions.MaximumSequenceLength,
                    };
                }

                // An EncodingJobInfo supplied by the config is used as given. One is built here
                // only in test app mode, and it is stored back on SessionConfig so a later
                // Initialize with this config finds it.
                encodingJobInfo = SessionConfig.EncodingJobInfo; // TV Test App scenarios.
                hlsFileManager = new SegmentFileManager(hlsOutputOptions);

                if (SessionConfig.TvTestAppMode && encodingJobInfo == null)
                {
                    TvPlaybackHelper tvHelper = new(ServiceRoot);
                    MediaSourceInfo mediaSourceInfo = TvPlaybackHelper.CreateMediaSourceInfo(context.ProgramName, context.ProgramNumber.ToString(), context.ProgramStreams);
                    encodingJobInfo = tvHelper.CreateEncodingJobInfo(new SimpleRequest(), mediaSourceInfo, streamInfo!, CollectionType.TvChannels, null, CancellationToken.None);
                    SessionConfig.EncodingJobInfo = encodingJobInfo;
                }

                string ffmpegLogFile = Path.Combine(logFolder, $"ffmpeg_{logFilePrefix}_T{SessionIndex}.txt");
                // The private hub shares the source's decoding context but writes through its own
                // file manager.
                SegmentHub = new HlsSegmentHub(
                    PlaySessionId,
                    hlsOutputOptions,
                    sourceSegmentHub.ProgramDecodingContext,
                    hlsFileManager,
                    GetLogger());

                transcoder = new HlsLiveSegmentTranscoder(
                    ServiceRoot,
                    sourceSegmentHub,
                    SegmentHub,
                    encodingJobInfo,
                    encodingOptions,
                    isTranscodingVideo,
                    isTranscodingAudio,
                    diagnosticOptions,
                    IPAddress.Loopback,
                    ffmpegLogFile,
                    GetLogger());

                // The hub is opened before the transcoder starts. The transcoder's Initialize is
                // not awaited, so the playlists below are built from whatever the new hub holds at
                // this moment.
                SegmentHub.OpenOutput();
                hasPrivateSegmentHub = true;

                transcoder.Initialize(CancellationToken.None).FireAndForget(GetLogger());
            }
            else
            {
                hlsFileManager = sourceHlsFileManager;
                SegmentHub = sourceSegmentHub;
            }

            // Playlists are built before handlers are attached and the gate is released last, so
            // neither an event nor a reader can find a null playlist.
            InitializeMasterPlaylist();
            InitializeMediaPlaylist();
            SegmentHub.IsOpenChanged += SegmentHub_IsOpenChanged;
            SegmentHub.InProgressSegmentAdded += SegmentHub_InProgressSegmentAdded;
            SegmentHub.NewNextUpSegment += SegmentHub_NewNextUpSegment;
            SegmentHub.SegmentComplete += SegmentHub_SegmentComplete;
            SegmentHub.SegmentRemoved += SegmentHub_SegmentRemoved;
            // The CurrentCount check stops a repeated release past the maximum of one, which would
            // throw SemaphoreFullException.
            if (playlistSemaphore.CurrentCount == 0)
            {
                playlistSemaphore.Release();
            }

            return;
        }

        /// <summary>
        /// Reacts only to VideoStreamInfo changes, and only while no hub has been chosen.
        /// </summary>
        private void ProgramDecodingContext_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ProgramDecodingContext.VideoStreamInfo) &&
                isTranscoderInitialized == false)
            {
                Initialize();
            }
        }

        /// <summary>
        /// Event handlers for segments with In-Progress status.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e1">The e1.</param>
        private void SegmentHub_InProgressSegmentAdded(object? sender, HlsSourceSegment e1)
        {
            // Events after the hub closes are ignored. Running the update with Task.Run means the
            // hub's event call does not wait on mediaPlayListLock.
            if (SegmentHub!.IsOpen == false)
            {
                return;
            }

            Task.Run(UpdateSegments).FireAndForget(GetLogger());
        }

        /// <summary>
        /// Closing the hub ends the playlist: EndListTag is set and the file is rewritten. Nothing
        /// here clears the tag if the hub reopens.
        /// </summary>
        private void SegmentHub_IsOpenChanged(object? sender, bool îsOpen)
        {
            if (îsOpen == false)
            {
                lock (mediaPlayListLock)
                {
                    mediaPlayList!.EndListTag.IsEnabled = true;
                }

                WriteMediaPlayList();
            }
        }

        private void SegmentHub_NewNextUpSegment(object? sender, HlsSourceSegment e)
        {
            if (SegmentHub!.IsOpen == false)
            {
                return;
            }

            Task.Run(UpdateSegments).FireAndForget(GetLogger());
        }

        private void SegmentHub_SegmentComplete(object? sender, HlsSourceSegment e)
        {
            return;
        }

        private void SegmentHub_SegmentRemoved(object? sender, HlsSourceSegment e)
        {
            return;
        }

        /// <summary>
        /// Copies information from the source segment to the playlist segment.
        /// </summary>
        /// <param name="mediaSegment">The segment to be copied to.</param>
        /// <param name="sourceSegment">The segment to copy from.</param>
        private void UpdateSegment(HlsMediaSegment mediaSegment, HlsSourceSegment sourceSegment)
        {
            // Serves both new and existing playlist entries. Tags are only ever switched on, so a
            // segment once marked discontinuous, gap or dated stays marked on later refreshes.
            mediaSegment.ExtInfTag.Duration = sourceSegment.Duration;

            if (SessionConfig.WriteProgramDateTimeTags)
            {
                if (sourceSegment.WallClockStartTime.HasValue)
                {
                    mediaSegment.ProgramDateTimeTag.DateTimeValue = sourceSegment.WallClockStartTime.Value;
                    mediaSegment.ProgramDateTimeTag.IsEnabled = true;
                }
            }

            if (sourceSegment.IsDiscontinuity == true)
            {
                mediaSegment.DiscontinuityTag.IsEnabled = true;
            }

            if (sourceSegment.IsGap == true)
            {
                mediaSegment.GapTag.IsEnabled = true;
            }

            SegmentDataAccessor dataProvider = sourceSegment.PrimaryAccessor;

            // With folder "seg" and file "s42.ts", the URI is seg/s42.ts, relative to the
            // playlist. An empty folder name leaves the bare file name.
            if (hlsFileManager!.SegmentFolderName.IsNotEmpty())
            {
                mediaSegment.Uri = $"{hlsFileManager.SegmentFolderName}/{dataProvider.FileName}";
            }
            else
            {
                mediaSegment.Uri = dataProvider.FileName;
            }
        }

        /// <summary>
        /// Reconciles the in-memory playlist with the hub's current segments under
        /// mediaPlayListLock. The result is only served through GetMediaPlayListStream and is not
        /// written to the media playlist file.
        /// </summary>
        private void UpdateSegments()
        {
            List<HlsSourceSegment> allSegments = SegmentHub!.AvailableSegments;

            int playlistFirstSourceSegmentNum = allSegments.FirstOrDefault()?.SegmentNumber ?? 0;
            // Only the last five source segments are added or refreshed. If segments 10 to 17 are
            // available, includeFromIndex is 3 and segments 13 to 17 are taken.
            int includeFromIndex = Math.Max(0, allSegments.Count - 5);
            List<HlsSourceSegment> segmentsToInclude = allSegments.Skip(includeFromIndex).ToList();

            long lastNewSourceSegmentNum = -1;
            lock (mediaPlayListLock)
            {
                HlsMediaSegmentList mediaSegments = mediaPlayList!.MediaSegments;

                // Continuing the example, playlist entries 8 and 9 fall below 10 and are dropped,
                // and the media sequence becomes 10.
                while ((mediaSegments.Count > 0) && (mediaSegments[0].ItemNumber < playlistFirstSourceSegmentNum))
                {
                    // remove segment from playlist, even if also InProgress or Complete
                    mediaSegments.RemoveAt(0);
                }

                HlsMediaSegment? firstReportedSegment = mediaSegments.FirstOrDefault();
                mediaPlayList.MediaSequenceTag.Value = firstReportedSegment?.ItemNumber ?? 0;

                HlsMediaSegment? lastReportedSegment = mediaSegments.LastOrDefault();
                // An empty playlist gives -1, so every included segment counts as new.
                lastNewSourceSegmentNum = lastReportedSegment?.ItemNumber ?? -1;

                foreach (HlsSourceSegment sourceSegment in segmentsToInclude)
                {
                    // These checks rely on the enum order of HlsSegmentInclusionLevel. Next-up
                    // segments need Preload and in-progress segments need InProgress or higher. Segment 0
                    // is always included.
                    if ((sourceSegment.Status == SegmentStatus.NextUp) &&
                        (sourceSegment.SegmentNumber > 0) &&
                        (SessionConfig.SegmentInclusionLevel < HlsSegmentInclusionLevel.Preload))
                    {
                        continue;
                    }

                    if ((sourceSegment.Status == SegmentStatus.InProgress) &&
                        (sourceSegment.SegmentNumber > 0) &&
                        (SessionConfig.SegmentInclusionLevel < HlsSegmentInclusionLevel.InProgress))
                    {
                        continue;
                    }

                    // Segments numbered past the playlist's last entry are appended in order, and
                    // earlier ones are refreshed in place if present. With a last entry of 15,
                    // segments 13 to 15 are updated and 16 and 17 appended. An earlier segment
                    // missing from the playlist is never inserted.
                    if (sourceSegment.SegmentNumber > lastNewSourceSegmentNum)
                    {
                        HlsMediaSegment mediaSegment = new(sourceSegment.SegmentNumber);
                        UpdateSegment(mediaSegment, sourceSegment);
                        mediaSegments.Add(mediaSegment);
                    }
                    else
                    {
                        HlsMediaSegment? mediaSegment = mediaSegments.FindLast(e => e.ItemNumber == sourceSegment.SegmentNumber);
                        if (mediaSegment != null)
                        {
                            UpdateSegment(mediaSegment, sourceSegment);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the current master model through the session's file manager to
        /// MasterPlayListPath. masterPlayListLock keeps two writes from interleaving.
        /// </summary>
        private void WriteMasterPlayList()
        {
            lock (masterPlayListLock)
            {
                using (Stream stream = hlsFileManager!.OpenStreamCore(MasterPlayListPath))
                {
                    stream.Write(Utf8NoBomEncoding.GetBytes(masterPlayList!.ToString()));
                }
            }
        }

        /// <summary>
        /// Serializes the media playlist while holding mediaPlayListLock, so the file gets a
        /// snapshot that no concurrent UpdateSegments is changing.
        /// </summary>
        private void WriteMediaPlayList()
        {
            lock (mediaPlayListLock)
            {
                using (Stream stream = hlsFileManager!.OpenStreamCore(MediaPlayListPath))
                {
                    stream.Write(Utf8NoBomEncoding.GetBytes(mediaPlayList!.ToString()));
                }
            }
        }
    }
}
