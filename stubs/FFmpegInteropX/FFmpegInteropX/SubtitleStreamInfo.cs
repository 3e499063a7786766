// Stand-in for FFmpegInteropX: a subtitle stream of a source and its track.
using Windows.Media.Core;

namespace FFmpegInteropX
{
    public sealed class SubtitleStreamInfo
    {
        public TimedMetadataTrack SubtitleTrack { get; set; }

        public int StreamIndex { get; set; }
    }
}
