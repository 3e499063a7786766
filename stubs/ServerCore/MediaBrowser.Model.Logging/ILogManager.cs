// Stand-in for the server core: hands out a named logger to each part.
namespace MediaBrowser.Model.Logging
{
    public interface ILogManager
    {
        ILogger GetLogger(string name);
    }
}
