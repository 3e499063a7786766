/*
 * Supplies local images for collection (BoxSet) items from a folder under the application data
 * path named after the collection plus " [boxset]". The folder path is built from the item's name
 * on each call, and the actual file discovery is handed to a LocalImageProvider built from the
 * same injected services.
 */
using System.Collections.Generic;
using System.IO;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;

namespace Emby.LocalMetadata.Images
{
    public sealed class CollectionLegacyImageProvider : ILocalImageFileProvider
    {
        private readonly IFileSystem _fileSystem;
        private readonly IApplicationPaths _appPaths;
        private readonly ILogger _logger;
        private readonly IMediaSourceManager MediaSourceManager;
        public CollectionLegacyImageProvider(IFileSystem fileSystem, IApplicationPaths appPaths, ILogger logger, IMediaSourceManager mediaSourceManager)
        {
            _fileSystem = fileSystem;
            _appPaths = appPaths;
            _logger = logger;
            MediaSourceManager = mediaSourceManager;
        }

        public string Name => "Legacy [boxset] Folders";

        public int Order => -1;

        public bool Supports(BaseItem item)
        {
            return item is BoxSet;
        }

        private static string GetLegacyMetadataPath(IApplicationPaths appPaths, IFileSystem fileSystem, string name)
        {
            // For a collection named "Classics", the path is DataPath/collections/Classics
            // [boxset], with the name first passed through GetValidFilename.
            return Path.Combine(appPaths.DataPath, "collections", fileSystem.GetValidFilename(name) + " [boxset]");
        }

        public List<LocalImageInfo> GetImages(BaseItem item, LibraryOptions libraryOptions, IDirectoryService directoryService)
        {
            var path = GetLegacyMetadataPath(_appPaths, _fileSystem, item.Name);

            // A new LocalImageProvider is created on every call and searches only the one computed
            // folder.
            var inherit = new LocalImageProvider(_fileSystem, _logger, MediaSourceManager);
            return inherit.GetImages(item, libraryOptions, new string[] { path }, false, false, directoryService);
        }
    }
}
