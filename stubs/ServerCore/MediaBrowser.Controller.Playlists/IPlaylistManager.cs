// Stand-in for the server core: the playlist manager.
namespace MediaBrowser.Controller.Playlists
{
    public interface IPlaylistManager
    {
    }
}
