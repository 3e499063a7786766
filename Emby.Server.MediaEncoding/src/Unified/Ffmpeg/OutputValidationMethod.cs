namespace Emby.Server.MediaEncoding.Unified.Ffmpeg
{
    /// <summary>
    /// How a started encoding is seen to produce output.
    /// </summary>
    public enum OutputValidationMethod
    {
        FirstReportReceived,

        FileExistence,

        FileSize,
    }
}
