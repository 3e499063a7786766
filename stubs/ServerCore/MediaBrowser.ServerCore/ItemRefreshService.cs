// Stand-in for the server core: its item refresh route. The item (and, when recursive, what it holds) is refreshed
// through the provider manager before the answer goes out.
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Net;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Services;

namespace MediaBrowser.ServerCore
{
    [Route("/Items/{Id}/Refresh", "POST")]
    public class RefreshItem : IReturnVoid
    {
        public string Id { get; set; }

        public bool Recursive { get; set; }

        public MetadataRefreshMode MetadataRefreshMode { get; set; } = MetadataRefreshMode.Default;

        public MetadataRefreshMode ImageRefreshMode { get; set; } = MetadataRefreshMode.Default;

        public bool ReplaceAllMetadata { get; set; }

        public bool ReplaceAllImages { get; set; }
    }

    [Authenticated]
    public class ItemRefreshService : IService
    {
        private readonly ILibraryManager _libraryManager;
        private readonly ProviderManager _providerManager;

        public ItemRefreshService(ILibraryManager libraryManager, IProviderManager providerManager)
        {
            _libraryManager = libraryManager;
            _providerManager = (ProviderManager)providerManager;
        }

        public async Task<object> Post(RefreshItem request)
        {
            var item = _libraryManager.GetItemById(request.Id) ?? throw new ResourceNotFoundException(ResourceExceptionType.Item, request.Id);
            var options = new MetadataRefreshOptions
            {
                MetadataRefreshMode = request.MetadataRefreshMode,
                ImageRefreshMode = request.ImageRefreshMode,
                ReplaceAllMetadata = request.ReplaceAllMetadata,
                ReplaceAllImages = request.ReplaceAllImages
            };
            // The refresh runs here and is awaited, so the answer waits for it to finish; the
            // server instead queues the refresh at high priority and answers at once.
            await _providerManager.RefreshItem(item, options, request.Recursive, CancellationToken.None).ConfigureAwait(false);
            return null;
        }
    }
}
