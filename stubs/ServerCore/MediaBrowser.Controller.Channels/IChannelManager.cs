// Stand-in for the server core: the channel manager.
namespace MediaBrowser.Controller.Channels
{
    public interface IChannelManager
    {
    }
}
