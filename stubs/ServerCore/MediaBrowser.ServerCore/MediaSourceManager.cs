// Stand-in for the server core: the media source manager; the parts in the build only take it in their constructors.
using MediaBrowser.Controller.Library;

namespace MediaBrowser.ServerCore
{
    public class MediaSourceManager : IMediaSourceManager
    {
    }
}
