namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions
{
    /// <summary>
    /// The single-key commands a running ffmpeg takes on its standard input, as its '?' help lists
    /// them ('+', '-', 'c', 'C', 'D', 'h', 'q', 't').
    /// </summary>
    public enum FfmpegCommand
    {
        None,
        IncreaseVerbosity,
        DecreaseVerbosity,
        SendCmdToFirstFilter,
        SendCmdToAllFilter,
        CycleDebugModes,
        DumpPackets,
        Quit,
        SetThrottle
    }
}
