/*
 * Supplies a person's primary image from TVDB. GetImages reads the item's Tvdb id, loads the
 * person record through the shared TvdbPersonProvider instance and turns its image field into at
 * most one RemoteImageInfo. Items without an id, and records without an image, give an empty list.
 * GetImageResponse then downloads a chosen URL with the injected HTTP client.
 */
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Providers;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using System;
using MediaBrowser.Model.IO;

namespace Tvdb
{
    public class TvdbPersonImageProvider : IRemoteImageProviderWithOptions, IHasOrder
    {
        private readonly IServerConfigurationManager _config;
        private readonly ILibraryManager _libraryManager;
        private readonly IHttpClient _httpClient;
        private readonly IFileSystem _fileSystem;

        public TvdbPersonImageProvider(IServerConfigurationManager config, ILibraryManager libraryManager, IHttpClient httpClient, IFileSystem fileSystem)
        {
            _config = config;
            _libraryManager = libraryManager;
            _httpClient = httpClient;
            _fileSystem = fileSystem;
        }

        public string Name => TvdbSeriesProvider.ProviderName;

        public bool Supports(BaseItem item)
        {
            return item is Person;
        }
        public IEnumerable<ImageType> GetSupportedImages(BaseItem item)
        {
            return new List<ImageType> { ImageType.Primary };
        }

        public async Task<IEnumerable<RemoteImageInfo>> GetImages(RemoteImageFetchOptions options, CancellationToken cancellationToken)
        {
            // The cast throws InvalidCastException for any item that is not a Person, which
            // Supports screens out.
            var item = (Person)options.Item;

            var id = item.GetProviderId(MetadataProviders.Tvdb);

            if (!string.IsNullOrEmpty(id))
            {
                // TvdbPersonProvider.Current must already be set. The returned record may be null,
                // and the private GetImages handles that case.
                var info = await TvdbPersonProvider.Current
                    .EnsurePersonInfo(id, options.DirectoryService, cancellationToken).ConfigureAwait(false);

                return GetImages(info);
            }

            return new List<RemoteImageInfo>();
        }

        private List<RemoteImageInfo> GetImages(PersonData data)
        {
            var list = new List<RemoteImageInfo>();
            // data?.image covers both a null record and a missing image, so neither case throws.
            if (!string.IsNullOrEmpty(data?.image))
            {
                // The image URL is used exactly as the record gives it, without passing through
                // TvdbHelper.GetImageUrl.
                list.Add(new RemoteImageInfo
                {
                    Type = ImageType.Primary,
                    Url = data.image,
                    ProviderName = Name
                });
            }

            return list;
        }

        /// <summary>
        /// Order 1 for IHasOrder, which places this provider relative to the other image providers
        /// for the same item.
        /// </summary>
        public int Order => 1;

        public Task<HttpResponseInfo> GetImageResponse(string url, CancellationToken cancellationToken)
        {
            return _httpClient.GetResponse(new HttpRequestOptions
            {
                CancellationToken = cancellationToken,
                Url = url
            });
        }
    }
}
