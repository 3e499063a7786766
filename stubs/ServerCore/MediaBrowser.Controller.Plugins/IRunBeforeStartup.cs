// Stand-in for the server core: marks an entry point that runs before the server starts serving.
namespace MediaBrowser.Controller.Plugins
{
    public interface IRunBeforeStartup
    {
    }
}
