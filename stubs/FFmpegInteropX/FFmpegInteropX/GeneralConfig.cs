// Stand-in for FFmpegInteropX: the general settings of a media source.
namespace FFmpegInteropX
{
    public sealed class GeneralConfig
    {
        public bool ReadAheadBufferEnabled { get; set; }
    }
}
