// Stand-in for FFmpegInteropX: a media source opened from a URI; here Windows' own media source opens it (no FFmpeg demuxing).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Media.Core;
using Windows.Media.Playback;
using Windows.Storage.Streams;

namespace FFmpegInteropX
{
    public sealed class FFmpegMediaSource : IDisposable
    {
        private MediaSource source;

        private FFmpegMediaSource(MediaSource source, MediaSourceConfig configuration)
        {
            this.source = source;
            Configuration = configuration;
        }

        public MediaSourceConfig Configuration { get; }

        public IReadOnlyList<SubtitleStreamInfo> SubtitleStreams { get; } = new List<SubtitleStreamInfo>();

        public static Task<FFmpegMediaSource> CreateFromUriAsync(string uri, MediaSourceConfig config, ulong windowId)
        {
            return Task.FromResult(new FFmpegMediaSource(MediaSource.CreateFromUri(new Uri(uri)), config));
        }

        public MediaPlaybackItem CreateMediaPlaybackItem()
        {
            return new MediaPlaybackItem(source);
        }

        public Task<IReadOnlyList<SubtitleStreamInfo>> AddExternalSubtitleAsync(IRandomAccessStream stream, string streamName)
        {
            throw new NotSupportedException("The stand-in parses no subtitles.");
        }

        public void Dispose()
        {
            source?.Dispose();
            source = null;
        }
    }
}
