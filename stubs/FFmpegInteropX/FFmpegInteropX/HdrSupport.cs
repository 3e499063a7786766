// Stand-in for FFmpegInteropX: whether HDR output is used.
namespace FFmpegInteropX
{
    public enum HdrSupport
    {
        Automatic,
        Enabled,
        Disabled
    }
}
