// Stand-in for FFmpegInteropX: which decoder plays video.
namespace FFmpegInteropX
{
    public enum VideoDecoderMode
    {
        Automatic,
        AutomaticSystemDecoder,
        ForceSystemDecoder,
        ForceFFmpegSoftwareDecoder
    }
}
