using System;
using System.IO;
using System.Linq;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Persistence;

namespace Emby.Server.Implementations.Data
{
    /// <summary>
    /// The item store. The items of this build are those of the library, so it works through the library manager.
    /// </summary>
    public class SqliteItemRepository : IItemRepository
    {
        private readonly ILibraryManager _libraryManager;
        private readonly IServerApplicationPaths _appPaths;

        public SqliteItemRepository(ILibraryManager libraryManager, IServerApplicationPaths appPaths)
        {
            _libraryManager = libraryManager;
            _appPaths = appPaths;
        }

        /// <summary>
        /// Deletes the folder items of the former playlists plugin, those at its folder in the plugins folder;
        /// true when there were any.
        /// </summary>
        public bool DeletePlaylistsPluginFolder()
        {
            var pluginFolder = Path.Combine(_appPaths.ProgramDataPath, "plugins", "Playlists");

            var ids = _libraryManager.GetItemList(new InternalItemsQuery { IsFolder = true })
                .Where(i => i.Path != null && string.Equals(Path.GetFullPath(i.Path).TrimEnd(Path.DirectorySeparatorChar), pluginFolder, StringComparison.OrdinalIgnoreCase))
                .Select(i => i.InternalId)
                .ToArray();

            _libraryManager.DeleteItems(ids);
            return ids.Length > 0;
        }
    }
}
