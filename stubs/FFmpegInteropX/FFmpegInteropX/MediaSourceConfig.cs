// Stand-in for FFmpegInteropX: the configuration of a media source.
using Windows.Foundation.Collections;

namespace FFmpegInteropX
{
    public sealed class MediaSourceConfig
    {
        public GeneralConfig General { get; } = new GeneralConfig();

        public VideoConfig Video { get; } = new VideoConfig();

        public SubtitlesConfig Subtitles { get; } = new SubtitlesConfig();

        public PropertySet FFmpegOptions { get; } = new PropertySet();
    }
}
