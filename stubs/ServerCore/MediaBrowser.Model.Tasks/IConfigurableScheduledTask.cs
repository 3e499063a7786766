// Stand-in for the server core: a scheduled task that says whether it is shown, enabled and logged.
namespace MediaBrowser.Model.Tasks
{
    public interface IConfigurableScheduledTask
    {
        bool IsHidden { get; }

        bool IsEnabled { get; }

        bool IsLogged { get; }
    }
}
