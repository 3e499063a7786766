// Stand-in for the server core: a music album; its children are tracks.
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.Entities.Audio
{
    public class MusicAlbum : Folder
    {
    }
}
