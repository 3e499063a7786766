namespace Emby.Server.MediaEncoding.Unified.Ffmpeg
{
    /// <summary>
    /// Which of the ffmpeg tools a runner starts.
    /// </summary>
    public enum FfRunType
    {
        Ffmpeg,

        Ffprobe,

        Ffdetect,
    }
}
