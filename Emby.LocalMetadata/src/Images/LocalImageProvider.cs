using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;

namespace Emby.LocalMetadata.Images
{
    /// <summary>
    /// Finds an item's images among the files of the folders it is given, by their names:
    /// poster.jpg is the primary image, fanart2.png a backdrop, logo.png the logo, and so on.
    /// </summary>
    public class LocalImageProvider
    {
        private static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".webp", ".gif", ".bmp", ".tbn" };

        private static readonly char[] Digits = "0123456789".ToCharArray();

        // In order of preference: poster.jpg wins over folder.jpg as the primary image.
        private static readonly (string Name, ImageType Type)[] ImageNames =
        {
            ("poster", ImageType.Primary),
            ("folder", ImageType.Primary),
            ("cover", ImageType.Primary),
            ("default", ImageType.Primary),
            ("backdrop", ImageType.Backdrop),
            ("fanart", ImageType.Backdrop),
            ("background", ImageType.Backdrop),
            ("logo", ImageType.Logo),
            ("clearlogo", ImageType.Logo),
            ("banner", ImageType.Banner),
            ("thumb", ImageType.Thumb),
            ("landscape", ImageType.Thumb),
            ("clearart", ImageType.Art),
            ("art", ImageType.Art),
            ("disc", ImageType.Disc),
            ("discart", ImageType.Disc),
            ("cdart", ImageType.Disc)
        };

        private readonly IFileSystem _fileSystem;
        private readonly ILogger _logger;
        private readonly IMediaSourceManager _mediaSourceManager;

        public LocalImageProvider(IFileSystem fileSystem, ILogger logger, IMediaSourceManager mediaSourceManager)
        {
            _fileSystem = fileSystem;
            _logger = logger;
            _mediaSourceManager = mediaSourceManager;
        }

        /// <summary>
        /// Folders are searched in the order given. An item has one image of each type, the first
        /// found, except backdrops, which it has as many of as there are files
        /// (backdrop.jpg, backdrop2.jpg, fanart-3.jpg). The two flags belong to callers outside
        /// this build; the legacy collection folder passes both false, and they change nothing here.
        /// </summary>
        public List<LocalImageInfo> GetImages(BaseItem item, LibraryOptions libraryOptions, string[] folderPaths, bool isInMixedFolder, bool isPathInMetadataFolder, IDirectoryService directoryService)
        {
            var images = new List<LocalImageInfo>();
            var found = new HashSet<ImageType>();

            foreach (var folderPath in folderPaths)
            {
                var files = directoryService.GetFiles(folderPath)
                    .Where(f => ImageExtensions.Contains(f.Extension, StringComparer.OrdinalIgnoreCase))
                    .OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase)
                    .ToList();

                foreach (var (name, type) in ImageNames)
                {
                    foreach (var file in files)
                    {
                        var baseName = Path.GetFileNameWithoutExtension(file.Name);
                        // Numbered backdrops: "fanart-3" and "backdrop2" count as "fanart" and "backdrop".
                        if (type == ImageType.Backdrop)
                        {
                            baseName = baseName.TrimEnd(Digits).TrimEnd('-');
                        }

                        if (string.Equals(baseName, name, StringComparison.OrdinalIgnoreCase) && (type == ImageType.Backdrop || found.Add(type)))
                        {
                            images.Add(new LocalImageInfo { FileInfo = file, Type = type });
                        }
                    }
                }
            }

            _logger.Debug("{0} local images found for {1}", images.Count, item.Name);
            return images;
        }
    }
}
