// Stand-in for the server core: creates network sockets.
namespace MediaBrowser.Model.Net
{
    public interface ISocketFactory
    {
    }
}
