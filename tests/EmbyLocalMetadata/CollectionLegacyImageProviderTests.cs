/*
 * Builds a temporary program-data tree with a collections folder holding image files and
 * look-alike decoys, then runs the legacy collection image provider against it. The test checks
 * that the provider accepts only box sets. It also checks that the provider maps the recognised
 * file names to image types in a set order, and finds nothing for a box set without a matching
 * folder. The whole tree is deleted at the end.
 */
using System.IO;
using System.Linq;
using Emby.LocalMetadata.Images;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using Xunit;

namespace Tests.EmbyLocalMetadata
{
    public class CollectionLegacyImageProviderTests
    {
        private class Other : BaseItem
        {
        }

        [Fact]
        public void GetImages_FindsNamedImagesInLegacyCollectionFolder()
        {
            var paths = new ServerApplicationPaths(Directory.CreateTempSubdirectory("legacy").FullName);
            var fileSystem = new ManagedFileSystem();
            // The folder name is the box set name "Heroes: Rise" with the colon replaced by a
            // space (hence the double space) plus a [boxset] suffix, and the test expects the
            // provider to find it from the item's Name.
            var folder = Directory.CreateDirectory(Path.Combine(paths.DataPath, "collections", "Heroes  Rise [boxset]")).FullName;
            foreach (var name in new[] { "folder.jpg", "poster.jpg", "fanart.jpg", "backdrop2.png", "logo.png", "logo.txt", "holiday.jpg", "posters.jpg" })
            {
                File.WriteAllBytes(Path.Combine(folder, name), new byte[1]);
            }

            // As the start registers it: core file system, paths, a logger and the media source manager.
            var provider = new CollectionLegacyImageProvider(fileSystem, paths, new LogManager().GetLogger("LocalMetadata"), null);
            // Supports accepts a BoxSet and rejects any other BaseItem subclass, here the empty
            // Other.
            Assert.True(provider.Supports(new BoxSet()));
            Assert.False(provider.Supports(new Other()));

            var images = provider.GetImages(new BoxSet { Name = "Heroes: Rise" }, new LibraryOptions(), new DirectoryService(fileSystem));

            // Expected result: Primary first, then the backdrops with backdrop2.png before
            // fanart.jpg, then Logo; folder.jpg, logo.txt, holiday.jpg and posters.jpg yield no
            // image.
            Assert.Equal(
                new[] { (ImageType.Primary, "poster.jpg"), (ImageType.Backdrop, "backdrop2.png"), (ImageType.Backdrop, "fanart.jpg"), (ImageType.Logo, "logo.png") },
                images.Select(i => (i.Type, i.FileInfo.Name)));
            Assert.Empty(provider.GetImages(new BoxSet { Name = "Villains" }, new LibraryOptions(), new DirectoryService(fileSystem)));
            Directory.Delete(paths.ProgramDataPath, true);
        }
    }
}
