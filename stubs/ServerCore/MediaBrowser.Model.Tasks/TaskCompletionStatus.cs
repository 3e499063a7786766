// Stand-in for the server core: how a run of a scheduled task ended.
namespace MediaBrowser.Model.Tasks
{
    public enum TaskCompletionStatus
    {
        Completed,
        Failed,
        Cancelled,
        Aborted
    }
}
