// Stand-in for the server core: a provider of an item's image files found on disk.
using System.Collections.Generic;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Configuration;

namespace MediaBrowser.Controller.Providers
{
    public interface ILocalImageFileProvider
    {
        string Name { get; }

        bool Supports(BaseItem item);

        List<LocalImageInfo> GetImages(BaseItem item, LibraryOptions libraryOptions, IDirectoryService directoryService);
    }
}
