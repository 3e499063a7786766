/*
 * Supplies TVDB artwork for series items. GetImages loads the series data through
 * TvdbSeriesProvider.Current.EnsureSeriesInfo, using the directory service from the fetch options,
 * and hands its artworks list to the base class GetImages for conversion. When ids are not valid,
 * when the series data or its artworks are null, or when a file or IO error occurs, it returns an
 * empty array.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Providers;

namespace Tvdb
{
    public class TvdbSeriesImageProvider : TvdbBaseImageProvider,
        IRemoteImageProviderWithOptions
    {
        public TvdbSeriesImageProvider(IHttpClient httpClient)
            : base(httpClient)
        {
        }

        public bool Supports(BaseItem item)
        {
            return item is Series;
        }

        /// <summary>
        /// The same five types are returned for any item; Supports is what limits this provider to
        /// series.
        /// </summary>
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
                try
                {
                    var seriesDataPath = await TvdbSeriesProvider.Current.EnsureSeriesInfo(item.GetProviderId(MetadataProviders.Tvdb), options.DirectoryService, cancellationToken).ConfigureAwait(false);

                    // Series data that failed to load, or has no artworks, falls through to the
                    // empty result below.
                    var data = seriesDataPath?.artworks;

                    if (data != null)
                    {
                        return GetImages(data);
                    }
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
        /// Only the options overload is supported; calling this one always throws.
        /// </summary>
        public Task<IEnumerable<RemoteImageInfo>> GetImages(BaseItem item, LibraryOptions libraryOptions, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public int Order
        {
            get
            {
                // Order is fixed at 0 for this provider.
                return 0;
            }
        }
    }
}
