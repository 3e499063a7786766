// Stand-in for the server core: an image request to a remote image provider.
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Configuration;

namespace MediaBrowser.Controller.Providers
{
    public class RemoteImageFetchOptions
    {
        public BaseItem Item { get; set; }

        public IDirectoryService DirectoryService { get; set; }

        public LibraryOptions LibraryOptions { get; set; }
    }
}
