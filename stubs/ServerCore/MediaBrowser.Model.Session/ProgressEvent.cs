// Stand-in for the server core: what changed in a playback progress report.
namespace MediaBrowser.Model.Session
{
    public enum ProgressEvent
    {
        TimeUpdate,
        Pause,
        Unpause,
        VolumeChange,
        RepeatModeChange,
        SleepTimerModeChange,
        ShuffleChange,
        SubtitleOffsetChange,
        PlaybackRateChange,
        SubtitleStreamChange,
        AudioStreamChange,
        PlaylistItemMove,
        PlaylistItemRemove,
        PlaylistItemAdd
    }
}
