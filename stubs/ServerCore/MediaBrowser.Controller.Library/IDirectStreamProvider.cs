// Stand-in for the server core: a live stream whose content the server itself can serve.
namespace MediaBrowser.Controller.Library
{
    public interface IDirectStreamProvider
    {
    }
}
