using System.IO;
using System.Threading.Tasks;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Playlists;

namespace Emby.Server.Implementations.Playlists
{
    /// <summary>
    /// Keeps the folder that holds the server's playlists, in the data folder.
    /// </summary>
    public class PlaylistManager : IPlaylistManager
    {
        private readonly IServerApplicationPaths _appPaths;

        public PlaylistManager(IServerApplicationPaths appPaths)
        {
            _appPaths = appPaths;
        }

        public string PlaylistsPath => Path.Combine(_appPaths.DataPath, "playlists");

        /// <summary>
        /// Creates the playlists folder when it is missing; true when it was created.
        /// </summary>
        public Task<bool> EnsureFolderIfNeeded()
        {
            if (Directory.Exists(PlaylistsPath))
            {
                return Task.FromResult(false);
            }

            Directory.CreateDirectory(PlaylistsPath);
            return Task.FromResult(true);
        }
    }
}
