// Stand-in for FFmpegInteropX: the subtitle style settings of a media source.
using Windows.Media.Core;

namespace FFmpegInteropX
{
    public sealed class SubtitlesConfig
    {
        public TimedTextStyle SubtitleStyle { get; } = new TimedTextStyle();

        public bool UseEmbeddedSubtitleFonts { get; set; }
    }
}
