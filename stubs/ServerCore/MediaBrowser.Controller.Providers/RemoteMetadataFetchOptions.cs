// Stand-in for the server core: a metadata request to a remote provider.
namespace MediaBrowser.Controller.Providers
{
    public class RemoteMetadataFetchOptions<TLookup> where TLookup : ItemLookupInfo
    {
        public TLookup SearchInfo { get; set; }

        public IDirectoryService DirectoryService { get; set; }
    }
}
