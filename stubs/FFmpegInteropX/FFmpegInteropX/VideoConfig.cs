// Stand-in for FFmpegInteropX: the video decoding and output settings of a media source.
namespace FFmpegInteropX
{
    public sealed class VideoConfig
    {
        public VideoDecoderMode VideoDecoderMode { get; set; }

        public HdrSupport HdrSupport { get; set; }

        public bool VideoOutputAllow10bit { get; set; }

        public bool VideoOutputAllowBgra8 { get; set; }

        public bool VideoOutputAllowIyuv { get; set; }

        public bool VideoOutputAllowNv12 { get; set; }
    }
}
