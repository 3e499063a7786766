/*
 * Finds remote images for a season from its series' Tvdb data. The options overload of GetImages
 * first checks that the season has a series with valid provider ids and loads the series record
 * through TvdbSeriesProvider.Current. It then resolves the season's Tvdb id and filters the series
 * artwork down to that season. Matching artwork with one of three numeric type codes becomes a
 * banner, primary or backdrop entry, and anything else is skipped. File and I/O errors while
 * loading give an empty list.
 */
using MediaBrowser.Controller.Configuration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Providers;
using Episode = MediaBrowser.Controller.Entities.TV.Episode;
using Season = MediaBrowser.Controller.Entities.TV.Season;

namespace Tvdb
{
    public class TvdbSeasonImageProvider : IRemoteImageProviderWithOptions, IHasOrder
    {
        private readonly IServerConfigurationManager _config;
        private readonly IHttpClient _httpClient;
        private readonly IFileSystem _fileSystem;

        public TvdbSeasonImageProvider(IServerConfigurationManager config, IHttpClient httpClient, IFileSystem fileSystem)
        {
            _config = config;
            _httpClient = httpClient;
            _fileSystem = fileSystem;
        }

        /// <summary>
        /// Reports the series provider's name so season images are attributed to the same provider.
        /// </summary>
        public string Name => TvdbSeriesProvider.ProviderName;

        public bool Supports(BaseItem item)
        {
            return item is Season;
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
            var item = options.Item;
            var season = (Season)item;

            var series = season.Series;

            if (series != null)
            {
                // A season needs either an index number to look up its id or a Tvdb id of its own.
                if (item.IndexNumber.HasValue || item.HasProviderId(MetadataProviders.Tvdb))
                {
                    if (TvdbSeriesProvider.IsValidSeries(series.ProviderIds))
                    {
                        // The series' preferred image language, not the season's, selects which
                        // series data is loaded.
                        var language = series.GetPreferredImageLanguage(options.LibraryOptions);

                        try
                        {
                            var seriesData = await TvdbSeriesProvider.Current.EnsureSeriesInfo(series.GetProviderId(MetadataProviders.Tvdb), language, options.DirectoryService, cancellationToken).ConfigureAwait(false);

                            // Because of the ??, the index number is read only when the season has
                            // no Tvdb id. This matters because the check above admits a season
                            // that has an id but no index number.
                            var tvdbId = item.GetProviderId(MetadataProviders.Tvdb) ?? GetSeasonId(seriesData, season.IndexNumber.Value);

                            if (string.IsNullOrEmpty(tvdbId))
                            {
                                return new List<RemoteImageInfo>();
                            }

                            return GetImages(seriesData, tvdbId);
                        }
                        catch (FileNotFoundException)
                        {
                        }
                        catch (IOException)
                        {
                        }
                    }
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


        /// <summary>
        /// Returns the id of the first season whose number matches and whose type is "official",
        /// compared case-insensitively. Seasons of other types sharing the number are ignored, and
        /// null comes back when none matches.
        /// </summary>
        private string GetSeasonId(SeriesData data, int seasonNumber)
        {
            foreach (var season in data.seasons)
            {
                if (seasonNumber == season.number && string.Equals(season.type.type, "official", StringComparison.OrdinalIgnoreCase))
                {
                    return season.id.ToString(CultureInfo.InvariantCulture);
                }
            }
            return null;
        }

        private List<RemoteImageInfo> GetImages(SeriesData data, string seasonId)
        {
            var list = new List<RemoteImageInfo>();

            foreach (var image in data.artworks)
            {
                if (image.seasonId == null)
                {
                    continue;
                }

                // Compares as strings: seasonId "123" matches an artwork seasonId of 123 after
                // invariant formatting.
                if (string.Equals(seasonId, image.seasonId.Value.ToString(CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase) == false)
                {
                    continue;
                }

                var imageInfo = new RemoteImageInfo();

                // Only these three type codes map to an image type; the continue in the default
                // case skips any other artwork entirely.
                switch (image.type)
                {
                    case 6:
                        imageInfo.Type = ImageType.Banner;
                        break;
                    case 7:
                        imageInfo.Type = ImageType.Primary;
                        break;
                    case 8:
                        imageInfo.Type = ImageType.Backdrop;
                        break;
                    default:
                        continue;
                }

                imageInfo.Url = image.image;

                imageInfo.ThumbnailUrl = image.thumbnail;

                // Dimensions are copied only when both are positive, so a half-known size is left
                // unset.
                if (image.height > 0 && image.width > 0)
                {
                    imageInfo.Height = image.height;
                    imageInfo.Width = image.width;
                }

                // A positive score becomes a likes-type community rating; zero or negative scores
                // leave the rating unset.
                if (image.score > 0)
                {
                    imageInfo.CommunityRating = image.score;
                    imageInfo.RatingType = RatingType.Likes;
                }

                imageInfo.Language = image.language;

                // A non-empty language is converted to the server's language code through
                // EntryPoint; an empty or null one is left as is.
                if (!string.IsNullOrEmpty(imageInfo.Language))
                {
                    imageInfo.Language = EntryPoint.Instance.ConvertToServerLanguage(imageInfo.Language);
                }

                imageInfo.ProviderName = Name;

                list.Add(imageInfo);
            }

            return list;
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
