// Stand-in for the server core: a channel of a channel plug-in.
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.Channels
{
    public class Channel : Folder
    {
    }
}
