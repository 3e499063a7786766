// Stand-in for the server core: an audio track.
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.Entities.Audio
{
    public class Audio : BaseItem
    {
    }
}
