// Stand-in for the server core: a remote metadata provider called with the lookup and the refresh's directory service.
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.Providers
{
    public interface IRemoteMetadataProviderWithOptions<TItem, TLookup> : IRemoteSearchProvider<TLookup>
        where TItem : BaseItem
        where TLookup : ItemLookupInfo
    {
        Task<MetadataResult<TItem>> GetMetadata(RemoteMetadataFetchOptions<TLookup> options, CancellationToken cancellationToken);
    }
}
