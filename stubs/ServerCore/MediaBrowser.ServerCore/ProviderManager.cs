// Stand-in for the server core: its provider manager. It runs the metadata, image and series providers that the
// application host finds in the part assemblies (all created together on first use, lower Order first), and gives
// the web links of an item's provider ids. A provider that fails is logged and skipped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Providers;

namespace MediaBrowser.ServerCore
{
    public partial class ProviderManager : IProviderManager
    {
        private readonly ServerHost _host;
        private readonly IFileSystem _fileSystem;
        private readonly ILogger _logger;
        private readonly Lazy<(IMetadataProvider[] Metadata, IImageProvider[] Images)> _providers;

        public ProviderManager(ServerHost host, IFileSystem fileSystem)
        {
            _host = host;
            _fileSystem = fileSystem;
            _logger = host.LogManager.GetLogger("ProviderManager");
            // Providers reach each other, so all are created before any runs.
            _providers = new Lazy<(IMetadataProvider[], IImageProvider[])>(() => (Ordered(_host.GetExports<IMetadataProvider>()), Ordered(_host.GetExports<IImageProvider>())));
        }

        /// <summary>The first provider's result that has metadata; an empty result when none has.</summary>
        public async Task<MetadataResult<TItem>> GetMetadata<TItem, TLookup>(TLookup info, CancellationToken cancellationToken)
            where TItem : BaseItem
            where TLookup : ItemLookupInfo
        {
            var directoryService = new DirectoryService(_fileSystem);
            foreach (var provider in _providers.Value.Metadata)
            {
                var result = await Run(provider, () => provider switch
                {
                    IRemoteMetadataProviderWithOptions<TItem, TLookup> p => p.GetMetadata(new RemoteMetadataFetchOptions<TLookup> { SearchInfo = info, DirectoryService = directoryService }, cancellationToken),
                    IRemoteMetadataProvider<TItem, TLookup> p => p.GetMetadata(info, cancellationToken),
                    _ => Task.FromResult<MetadataResult<TItem>>(null)
                }).ConfigureAwait(false);
                if (result != null && result.HasMetadata)
                {
                    return result;
                }
            }

            return new MetadataResult<TItem>();
        }

        public async Task<IEnumerable<RemoteSearchResult>> GetRemoteSearchResults<TLookup>(TLookup info, CancellationToken cancellationToken)
            where TLookup : ItemLookupInfo
        {
            var list = new List<RemoteSearchResult>();
            foreach (var provider in _providers.Value.Metadata.OfType<IRemoteSearchProvider<TLookup>>())
            {
                list.AddRange(await Run(provider, () => provider.GetSearchResults(info, cancellationToken)).ConfigureAwait(false) ?? Enumerable.Empty<RemoteSearchResult>());
            }

            return list;
        }

        /// <summary>The images that the remote image providers offer for the item, of one type or (null) all.</summary>
        public async Task<IEnumerable<RemoteImageInfo>> GetAvailableRemoteImages(BaseItem item, LibraryOptions libraryOptions, ImageType? type, CancellationToken cancellationToken)
        {
            var options = new RemoteImageFetchOptions { Item = item, LibraryOptions = libraryOptions, DirectoryService = new DirectoryService(_fileSystem) };
            var list = new List<RemoteImageInfo>();
            foreach (var provider in _providers.Value.Images.OfType<IRemoteImageProviderWithOptions>().Where(p => p.Supports(item)))
            {
                if (type.HasValue && !provider.GetSupportedImages(item).Contains(type.Value))
                {
                    continue;
                }

                var images = await Run(provider, () => provider.GetImages(options, cancellationToken)).ConfigureAwait(false) ?? Enumerable.Empty<RemoteImageInfo>();
                list.AddRange(images.Where(i => !type.HasValue || i.Type == type.Value));
            }

            return list;
        }

        public IEnumerable<ExternalUrl> GetExternalUrls(BaseItem item)
        {
            return _host.GetExports<IExternalId>()
                .Where(i => !string.IsNullOrEmpty(i.UrlFormatString) && i.Supports(item) && item.ProviderIds.TryGetValue(i.Key, out var id) && !string.IsNullOrEmpty(id))
                .Select(i => new ExternalUrl { Name = i.Name, Url = string.Format(CultureInfo.InvariantCulture, i.UrlFormatString, item.ProviderIds[i.Key]) })
                .ToList();
        }

        /// <summary>The episode list of the first series provider that has one.</summary>
        public async Task<RemoteSearchResult[]> GetAllEpisodes(Series series, LibraryOptions libraryOptions, CancellationToken cancellationToken)
        {
            foreach (var provider in _providers.Value.Metadata.OfType<ISeriesMetadataProvider>())
            {
                var episodes = await Run(provider, () => provider.GetAllEpisodes(series.GetLookupInfo(libraryOptions), cancellationToken)).ConfigureAwait(false);
                if (episodes != null && episodes.Length > 0)
                {
                    return episodes;
                }
            }

            return Array.Empty<RemoteSearchResult>();
        }

        public async Task<NameIdPair[]> GetSeriesOrders(Series series, LibraryOptions libraryOptions, CancellationToken cancellationToken)
        {
            var list = new List<NameIdPair>();
            foreach (var provider in _providers.Value.Metadata.OfType<ISeriesMetadataProvider>())
            {
                list.AddRange(await Run(provider, () => provider.GetSeriesOrders(series.GetLookupInfo(libraryOptions), cancellationToken)).ConfigureAwait(false) ?? Array.Empty<NameIdPair>());
            }

            return list.ToArray();
        }

        private async Task<T> Run<T>(object provider, Func<Task<T>> call)
        {
            try
            {
                return await call().ConfigureAwait(false);
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                _logger.ErrorException("Error in provider {0}", ex, provider.GetType().Name);
                return default;
            }
        }

        private static T[] Ordered<T>(IEnumerable<T> providers) => providers.OrderBy(p => (p as IHasOrder)?.Order ?? 0).ToArray();
    }
}
