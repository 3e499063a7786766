// Stand-in for the server core: the manager of items' media sources.
namespace MediaBrowser.Controller.Library
{
    public interface IMediaSourceManager
    {
    }
}
