namespace Emby.ApiClient.Model
{
    /// <summary>
    /// Recording status filter of the live TV routes.
    /// </summary>
    public enum LiveTvRecordingStatus
    {
        New,
        InProgress,
        Completed,
        Cancelled,
        ConflictedOk,
        ConflictedNotOk,
        Error
    }
}
