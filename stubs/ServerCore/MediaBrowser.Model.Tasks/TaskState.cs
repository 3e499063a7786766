// Stand-in for the server core: whether a scheduled task runs.
namespace MediaBrowser.Model.Tasks
{
    public enum TaskState
    {
        Idle,
        Cancelling,
        Running
    }
}
