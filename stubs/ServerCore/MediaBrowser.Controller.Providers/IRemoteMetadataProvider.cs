// Stand-in for the server core: a remote metadata provider called with the lookup alone.
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.Providers
{
    public interface IRemoteMetadataProvider<TItem, TLookup> : IRemoteSearchProvider<TLookup>
        where TItem : BaseItem
        where TLookup : ItemLookupInfo
    {
        Task<MetadataResult<TItem>> GetMetadata(TLookup info, CancellationToken cancellationToken);
    }
}
