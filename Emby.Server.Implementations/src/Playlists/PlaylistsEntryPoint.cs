/*
 * Runs a one-time playlists migration at startup, once the startup wizard is done and the config
 * says playlists are not yet migrated. It removes the old playlists plugin folder through the
 * SQLite repository, makes sure the new playlist folder exists, and rescans the library if either
 * step changed anything. It then marks the migration done and saves the config.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Emby.Server.Implementations.Data;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Persistence;
using MediaBrowser.Controller.Plugins;
using MediaBrowser.Controller.Playlists;
using MediaBrowser.Model.Logging;

namespace Emby.Server.Implementations.Playlists
{
    public class PlaylistsEntryPoint : IServerEntryPoint
    {
        private IPlaylistManager _playlistManager;
        private IItemRepository _itemRepository;
        private IServerConfigurationManager _config;
        private ILibraryManager _libraryManager;

        public PlaylistsEntryPoint(
            IPlaylistManager playlistManager,
            IItemRepository itemRepository,
            IServerConfigurationManager config,
            ILibraryManager libraryManager)
        {
            _playlistManager = playlistManager;
            _itemRepository = itemRepository;
            _libraryManager = libraryManager;
            _config = config;
        }

        /// <summary>
        /// Any exception is swallowed here, so an error stops only the migration and leaves the
        /// flag unset for the next run.
        /// </summary>
        public async void Run()
        {
            try
            {
                if (!_config.Configuration.PlaylistsMigrated && _config.Configuration.IsStartupWizardCompleted)
                {
                    var oldFolderDeleted = ((SqliteItemRepository)_itemRepository).DeletePlaylistsPluginFolder();
                    var newFolderCreated = await ((PlaylistManager)_playlistManager).EnsureFolderIfNeeded().ConfigureAwait(false);

                    // The library is rescanned only when a folder was removed or added.
                    if (oldFolderDeleted || newFolderCreated)
                    {
                        _libraryManager.ValidateMediaLibrary(new Progress<double>(), CancellationToken.None);
                    }

                    // This flag is set only after the earlier steps succeed.
                    _config.Configuration.PlaylistsMigrated = true;
                    _config.SaveConfiguration();
                }
            }
            catch
            {
            }
        }

        public void Dispose()
        {

        }
    }
}
