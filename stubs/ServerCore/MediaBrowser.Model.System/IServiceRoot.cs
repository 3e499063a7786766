// Stand-in for the server core: hands the core's services to the parts that ask for them.
namespace MediaBrowser.Model.System
{
    public interface IServiceRoot
    {
        T GetService<T>();

        MediaBrowser.Model.Logging.ILogManager LogManager => GetService<MediaBrowser.Model.Logging.ILogManager>();
    }
}
