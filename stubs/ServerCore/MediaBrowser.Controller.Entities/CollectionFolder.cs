// Stand-in for the server core: a library.
using System.Threading;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Data;

namespace MediaBrowser.Controller.Entities
{
    public class CollectionFolder : Folder, IHasCollectionType
    {
        public string CollectionType { get; set; }

        public LibraryOptions LibraryOptions { get; set; } = new LibraryOptions();

        public string GetCollectionType(IDataContext dataContext, CancellationToken cancellationToken) => CollectionType;

        public LibraryOptions GetLibraryOptions(IDataContext dataContext, CancellationToken cancellationToken) => LibraryOptions;
    }
}
