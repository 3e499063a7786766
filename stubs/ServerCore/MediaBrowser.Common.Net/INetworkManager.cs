// Stand-in for the server core: the machine's network addresses.
namespace MediaBrowser.Common.Net
{
    public interface INetworkManager
    {
    }
}
