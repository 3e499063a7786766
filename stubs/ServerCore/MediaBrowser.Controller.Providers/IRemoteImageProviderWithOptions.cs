// Stand-in for the server core: a remote image provider called with the item, its library options and the refresh's directory service.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.Providers;

namespace MediaBrowser.Controller.Providers
{
    public interface IRemoteImageProviderWithOptions : IRemoteImageProvider
    {
        Task<IEnumerable<RemoteImageInfo>> GetImages(RemoteImageFetchOptions options, CancellationToken cancellationToken);
    }
}
