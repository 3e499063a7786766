// Stand-in for the server core: the live TV manager's open live streams. The tuner hosts that open a channel's stream
// are not part of the program: the start hands in LiveStreamFactory (a channel's HTTP, HLS or file stream URL) and
// RecordingStreamFactory (a recording that is still growing), which create the streams as a tuner host would. Open
// streams are served under /LiveTv/LiveStreamFiles/{Id}/ (see LiveStreamFilesService).
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.MediaInfo;

namespace MediaBrowser.ServerCore
{
    public partial class LiveTvManager
    {
        private readonly ConcurrentDictionary<string, ILiveStream> _liveStreams = new ConcurrentDictionary<string, ILiveStream>(StringComparer.OrdinalIgnoreCase);
        private readonly IServerApplicationHost _appHost;

        public LiveTvManager(ILibraryManager libraryManager, IServerApplicationHost appHost)
            : this(libraryManager)
        {
            _appHost = appHost;
        }

        /// <summary>Creates the live stream of a channel's stream URL (HTTP transport stream, HLS playlist or file).</summary>
        public Func<MediaSourceInfo, ILiveStream> LiveStreamFactory { get; set; }

        /// <summary>Creates the live stream of a recording that is still being written.</summary>
        public Func<MediaSourceInfo, ILiveStream> RecordingStreamFactory { get; set; }

        /// <summary>Opens a live stream of the source and keeps it until CloseLiveStream. It is served from the start of
        /// its opening, so a stream can probe its own local address.</summary>
        public async Task<ILiveStream> OpenLiveStream(MediaSourceInfo mediaSource, bool isRecording, CancellationToken cancellationToken)
        {
            var factory = (isRecording ? RecordingStreamFactory : LiveStreamFactory)
                ?? throw new InvalidOperationException("No live stream factory was handed to the live TV manager.");
            var liveStream = factory(mediaSource);
            _liveStreams[liveStream.UniqueId] = liveStream;
            try
            {
                await liveStream.Open(cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                _liveStreams.TryRemove(liveStream.UniqueId, out _);
                throw;
            }

            return liveStream;
        }

        public ILiveStream GetLiveStream(string id)
        {
            return id != null && _liveStreams.TryGetValue(id, out var liveStream) ? liveStream : null;
        }

        /// <summary>Closes the stream and deletes its buffered files unless KeepLiveStreamFiles is set.</summary>
        public async Task CloseLiveStream(string id)
        {
            if (id == null || !_liveStreams.TryRemove(id, out var liveStream))
            {
                return;
            }

            await liveStream.Close().ConfigureAwait(false);
            var config = _appHost?.Resolve<IServerConfigurationManager>();
            if (config?.Configuration.KeepLiveStreamFiles != true)
            {
                await liveStream.DeleteTempFiles().ConfigureAwait(false);
            }
        }

        /// <summary>Brings the stored live TV options to the current format: they are read and written back.</summary>
        public void UpgradeChannelOptions()
        {
            var config = _appHost?.Resolve<IServerConfigurationManager>();
            if (config != null)
            {
                config.SaveConfiguration("livetv", config.GetConfiguration<LiveTvOptions>("livetv"));
            }
        }

        /// <summary>Probes a live stream's source through the server's media probe; null when there is none.</summary>
        public Task<MediaInfo> ProbeLiveStream(MediaSourceInfo mediaSource, CancellationToken cancellationToken)
        {
            var probe = _appHost?.Resolve<IMediaProbeManager>();
            return probe == null
                ? Task.FromResult<MediaInfo>(null)
                : probe.GetMediaInfo(new MediaInfoRequest { MediaSource = mediaSource, MediaType = DlnaProfileType.Video }, cancellationToken);
        }

        /// <summary>The HLS media playlist of a segmented stream's finished segments.</summary>
        public string GetLiveStreamPlaylist(ISegmentedLiveStream liveStream)
        {
            var segments = liveStream.GetSegments();
            var builder = new StringBuilder("#EXTM3U\n#EXT-X-VERSION:3\n");
            var target = segments.Count == 0 ? 3 : (int)Math.Ceiling(segments.Max(s => s.Duration.TotalSeconds));
            builder.Append("#EXT-X-TARGETDURATION:").Append(target).Append('\n');
            builder.Append("#EXT-X-MEDIA-SEQUENCE:").Append(segments.Count == 0 ? 0 : segments[0].SequenceNumber).Append('\n');
            if (segments.Count > 0)
            {
                builder.Append("#EXT-X-DISCONTINUITY-SEQUENCE:").Append(segments[0].DiscontinuitySequenceBase).Append('\n');
            }

            foreach (var segment in segments)
            {
                if (segment.IsDiscontinuity)
                {
                    builder.Append("#EXT-X-DISCONTINUITY\n");
                }

                builder.Append("#EXTINF:").Append(segment.Duration.TotalSeconds.ToString("0.000", CultureInfo.InvariantCulture)).Append(",\n");
                builder.Append(segment.FileName).Append('\n');
            }

            return builder.ToString();
        }
    }
}
