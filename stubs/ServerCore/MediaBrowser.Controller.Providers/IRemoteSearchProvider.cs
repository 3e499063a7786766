// Stand-in for the server core: a provider that searches a remote source.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.Providers;

namespace MediaBrowser.Controller.Providers
{
    public interface IRemoteSearchProvider<TLookup> : IMetadataProvider where TLookup : ItemLookupInfo
    {
        Task<IEnumerable<RemoteSearchResult>> GetSearchResults(TLookup searchInfo, CancellationToken cancellationToken);
    }
}
