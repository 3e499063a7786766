// Stand-in for the server core: a playlist.
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.Playlists
{
    public class Playlist : Folder
    {
    }
}
