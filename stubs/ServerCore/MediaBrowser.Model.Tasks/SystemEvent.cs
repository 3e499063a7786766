// Stand-in for the server core: the system events a task trigger can wait for.
namespace MediaBrowser.Model.Tasks
{
    public enum SystemEvent
    {
        WakeFromSleep = 0,
        ApplicationStartup = 1,
    }
}
