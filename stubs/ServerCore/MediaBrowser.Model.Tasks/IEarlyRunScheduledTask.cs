// Stand-in for the server core: a scheduled task whose startup triggers run before the others.
namespace MediaBrowser.Model.Tasks
{
    public interface IEarlyRunScheduledTask
    {
    }
}
