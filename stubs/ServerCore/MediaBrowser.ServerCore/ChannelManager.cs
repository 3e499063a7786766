// Stand-in for the server core: the channel manager. Channels are items of the library; it holds nothing else.
using MediaBrowser.Controller.Channels;

namespace MediaBrowser.ServerCore
{
    public class ChannelManager : IChannelManager
    {
    }
}
