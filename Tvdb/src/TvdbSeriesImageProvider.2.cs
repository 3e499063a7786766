/*
 * Supplies remote images for a series from its Tvdb record. When the series' provider ids pass
 * TvdbSeriesProvider.IsValidSeries, the record is loaded through TvdbSeriesProvider.Current in the
 * series' preferred image language, and its artwork list goes to the inherited GetImages. An
 * invalid series, or a file or I/O error while loading, gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Providers;
using Series = MediaBrowser.Controller.Entities.TV.Series;

namespace Tvdb
{
    public class TvdbSeriesImageProvider : BaseImageProvider, IRemoteImageProviderWithOptions, IHasOrder
    {
        private readonly IHttpClient _httpClient;

        public TvdbSeriesImageProvider(IHttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public bool Supports(BaseItem item)
        {
            return item is Series;
        }

        public IEnumerable<ImageType> GetSupportedImages(BaseItem item)
        {
            return new List<ImageType>
            {
                ImageType.Primary,
                ImageType.Banner,
                ImageType.Backdrop,
                ImageType.Logo,
                ImageType.Art
            };
        }

        public async Task<IEnumerable<RemoteImageInfo>> GetImages(RemoteImageFetchOptions options, CancellationToken cancellationToken)
        {
            var item = options.Item;
            if (TvdbSeriesProvider.IsValidSeries(item.ProviderIds))
            {
                var language = item.GetPreferredImageLanguage(options.LibraryOptions);

                try
                {
                    var data = await TvdbSeriesProvider.Current.EnsureSeriesInfo(item.GetProviderId(MetadataProviders.Tvdb), language, options.DirectoryService, cancellationToken).ConfigureAwait(false);

                    // Turning the artwork entries into image infos is left to the inherited
                    // overload.
                    return GetImages(data.artworks);
                }
                catch (FileNotFoundException)
                {
                }
                catch (IOException)
                {
                }
            }

            return Array.Empty<RemoteImageInfo>();
        }


        /// <summary>
        /// This overload without fetch options always yields no images.
        /// </summary>
        public Task<IEnumerable<RemoteImageInfo>> GetImages(BaseItem item, LibraryOptions libraryOptions, CancellationToken cancellationToken)
        {
            return Task.FromResult<IEnumerable<RemoteImageInfo>>(Array.Empty<RemoteImageInfo>());
        }

        public int Order => 0;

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
