/*
 * Supplies TVDB artwork for seasons. GetImages finds the season's series and loads that series'
 * TVDB data through TvdbSeriesProvider.Current. It then finds the matching TVDB season with
 * TvdbSeasonProvider.GetTvdbSeason and filters the series' artwork list down to entries tagged
 * with that season's id. File and IO errors during the lookup are swallowed and give an empty
 * list.
 */
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Providers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Tvdb
{
    public class TvdbSeasonImageProvider : TvdbBaseImageProvider, IRemoteImageProviderWithOptions, IRemoteImageProvider, IHasOrder
    {
        private ILogger _logger;

        public TvdbSeasonImageProvider(IHttpClient httpClient, ILogger logger)
            : base(httpClient)
        {
            _logger = logger;
        }

        public bool Supports(BaseItem item)
        {
            // GetImages casts options.Item to Season without a check, so it must only receive
            // items that pass this test.
            return item is MediaBrowser.Controller.Entities.TV.Season;
        }

        public IEnumerable<ImageType> GetSupportedImages(BaseItem item)
        {
            return new List<ImageType>
            {
                ImageType.Primary,
                ImageType.Banner,
                ImageType.Backdrop
            };
        }

        public async Task<IEnumerable<RemoteImageInfo>> GetImages(RemoteImageFetchOptions options, CancellationToken cancellationToken)
        {
            var season = (MediaBrowser.Controller.Entities.TV.Season)options.Item;

            var series = season.Series;

            // A season can only be matched if it has an index number or its own TVDB id and a
            // parent series with a valid TVDB id. Otherwise no series data is loaded.
            if (series != null && (season.IndexNumber.HasValue || season.HasProviderId(MetadataProviders.Tvdb)))
            {
                if (TvdbSeriesProvider.IsValidSeries(series.ProviderIds))
                {
                    try
                    {
                        var seriesDataPath = await TvdbSeriesProvider.Current.EnsureSeriesInfo(series.GetProviderId(MetadataProviders.Tvdb), options.DirectoryService, cancellationToken).ConfigureAwait(false);

                        // A null series record, or a season that can't be matched within it, falls
                        // through to the empty array below.
                        if (seriesDataPath != null)
                        {
                            var tvdbSeason = TvdbSeasonProvider.GetTvdbSeason(season.GetLookupInfo(options.LibraryOptions), series.SeriesOrderInfo, seriesDataPath, _logger);

                            if (tvdbSeason != null)
                            {
                                return GetImages(seriesDataPath, tvdbSeason.id);
                            }
                        }
                    }
                    catch (FileNotFoundException)
                    {
                        // No biggie. Don't blow up
                    }
                    catch (IOException)
                    {
                        // Don't clutter the log
                    }
                }
            }

            return Array.Empty<RemoteImageInfo>();
        }

        private List<RemoteImageInfo> GetImages(SeriesData data, int seasonId)
        {
            var list = new List<RemoteImageInfo>();

            foreach (var seriesBanner in data.artworks)
            {
                // Artwork without a season id, or tagged with a different season, is skipped.
                if (seriesBanner.seasonId.HasValue && seasonId == seriesBanner.seasonId)
                {
                    RemoteImageInfo i = new RemoteImageInfo();
                    switch (seriesBanner.type)
                    {
                        // Only artwork types 6, 7 and 8 are mapped. For any other type, continue
                        // applies to the enclosing foreach, so the entry is dropped before
                        // anything is added.
                        case 6:
                            i.Type = ImageType.Banner;
                            break;
                        case 7:
                            i.Type = ImageType.Primary;
                            break;
                        case 8:
                            i.Type = ImageType.Backdrop;
                            break;
                        default:
                            continue;
                    }

                    i.Url = seriesBanner.image;
                    i.ThumbnailUrl = seriesBanner.thumbnail;

                    // Size is only set when both dimensions are positive, so a zero height or
                    // width leaves both unset instead of giving a half-known size.
                    if (seriesBanner.height > 0 && seriesBanner.width > 0)
                    {
                        i.Height = seriesBanner.height;
                        i.Width = seriesBanner.width;
                    }
                    // A positive score becomes a likes-based rating; a score of zero or below
                    // leaves the rating empty.
                    if (seriesBanner.score > 0)
                    {
                        i.CommunityRating = seriesBanner.score;
                        i.RatingType = RatingType.Likes;
                    }
                    i.Language = seriesBanner.language;

                    // The artwork language is converted to the server's form only when one is
                    // present; a null or empty language is kept as it is.
                    if (!string.IsNullOrEmpty(i.Language))
                    {
                        i.Language = EntryPoint.Instance.ConvertToServerLanguage(i.Language);
                    }

                    i.ProviderName = Name;

                    list.Add(i);
                }
            }

            return list;
        }

        public int Order
        {
            get
            {
                return 0;
            }
        }
    }
}
