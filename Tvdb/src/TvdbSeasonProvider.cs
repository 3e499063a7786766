/*
 * Resolves a library season to a TVDB season record and turns it into season metadata. GetMetadata
 * calls GetTvdbSeason, which loads the series data through
 * TvdbSeriesProvider.Current.EnsureSeriesInfo and picks the matching season from it, by TVDB
 * season id or by season number and season type. It then fetches that season's extended record
 * with translations and caches it in the directory service. If the extended fetch gives null, the
 * season entry taken from the series data is used instead. GetSearchResults wraps the same lookup
 * into a list of at most one result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Providers;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Net;
using MediaBrowser.Model.Serialization;
using IDirectoryService = MediaBrowser.Controller.Providers.IDirectoryService;

namespace Tvdb
{
    public class TvdbSeasonProvider : TvdbBaseProvider<MediaBrowser.Controller.Entities.TV.Season, SeasonInfo>, IRemoteMetadataProviderWithOptions<
        MediaBrowser.Controller.Entities.TV.Season, SeasonInfo>
    {
        private readonly IFileSystem _fileSystem;
        private readonly ILogger _logger;

        /// <summary>
        /// Set in the constructor, so it holds the most recently constructed instance and stays
        /// null until one is created.
        /// </summary>
        internal static TvdbSeasonProvider Current { get; private set; }

        public TvdbSeasonProvider(IFileSystem fileSystem, IJsonSerializer jsonSerializer, IHttpClient httpClient, ILogger logger)
            : base(jsonSerializer, httpClient)
        {
            _fileSystem = fileSystem;
            _logger = logger;
            Current = this;
        }

        public async Task<IEnumerable<RemoteSearchResult>> GetSearchResults(SeasonInfo searchInfo, CancellationToken cancellationToken)
        {
            // A new DirectoryService is built for each search, so seasons cached here are not
            // shared with other calls.
            var result = await GetMetadata(new RemoteMetadataFetchOptions<SeasonInfo>
            {
                SearchInfo = searchInfo,
                DirectoryService = new DirectoryService(_fileSystem)
            }, cancellationToken).ConfigureAwait(false);

            // No match yields an empty list, never null.
            if (result.HasMetadata)
            {
                return new List<RemoteSearchResult>
                {
                    result.ToRemoteSearchResult(Name)
                };
            }

            return new List<RemoteSearchResult>();
        }

        public async Task<MetadataResult<MediaBrowser.Controller.Entities.TV.Season>> GetMetadata(RemoteMetadataFetchOptions<SeasonInfo> options, CancellationToken cancellationToken)
        {
            var id = options.SearchInfo;
            // These languages decide which translation is chosen for the overview and name below.
            var tvdbLanguages = EntryPoint.Instance.ConvertToTvdbLanguages(id);

            var seasonResult = await this.GetTvdbSeason(id, options.DirectoryService, cancellationToken).ConfigureAwait(false);

            var result = new MetadataResult<MediaBrowser.Controller.Entities.TV.Season>();
            if (seasonResult != null)
            {
                var season = new MediaBrowser.Controller.Entities.TV.Season ();

                result.HasMetadata = true;

                // The overview is set only when a translation with non-empty text is found;
                // otherwise it stays unset, with no fallback to an untranslated overview.
                var seasonTranslation = seasonResult.translations?.GetOverviewTranslation(tvdbLanguages, false);
                if (!string.IsNullOrEmpty(seasonTranslation?.overview))
                {
                    season.Overview = seasonTranslation.overview;
                }

                // Unlike the overview, the name falls back to the raw TVDB season name when no
                // usable translation exists.
                var nameTranslation = seasonResult.translations?.GetNameTranslation(tvdbLanguages, false);
                if (!string.IsNullOrEmpty(nameTranslation?.name))
                {
                    season.Name = nameTranslation.name;
                }
                else
                {
                    season.Name = seasonResult.name;
                }

                season.IndexNumber = seasonResult.number;
                // Invariant formatting keeps the stored id in plain digits, for example 678
                // becomes "678" whatever the current culture.
                season.SetProviderId(MetadataProviders.Tvdb, seasonResult.id.ToString(CultureInfo.InvariantCulture));

                result.Item = season;
            }

            return result;
        }

        private async Task<TvdbSeason> EnsureSeasonInfo(
            string seriesTvdbId,
            string seasonTvdbId,
            IDirectoryService directoryService,
            CancellationToken cancellationToken)
        {
            // Both ids are required, and an empty string counts as missing.
            if (string.IsNullOrEmpty(seriesTvdbId))
            {
                throw new ArgumentNullException("seriesTvdbId");
            }
            if (string.IsNullOrEmpty(seasonTvdbId))
            {
                throw new ArgumentNullException("seasonTvdbId");
            }

            // Including the series id keeps keys distinct per series, for example series 12345 and
            // season 678 give "tvdb-season-12345-678".
            var cacheKey = "tvdb-season-" + seriesTvdbId + "-" + seasonTvdbId;
            if (!directoryService.TryGetFromCache(cacheKey, out TvdbSeason result))
            {
                // A null result from a 404 is stored in the cache as well.
                result = await FetchMainResult(seasonTvdbId, cancellationToken).ConfigureAwait(false);
                directoryService.AddOrUpdateCache(cacheKey, result);
            }

            return result;
        }

        private async Task<TvdbSeason> FetchMainResult(string id, CancellationToken cancellationToken)
        {
            var url = EntryPoint.BaseUrl + "/seasons/" + id + "/extended?meta=translations&short=false";

            // Stops before the network request if cancellation was already requested.
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                // The response may be served from the HTTP cache for up to
                // MetadataRefreshCacheTime.
                using (var response = await EntryPoint.Instance.GetResponse(new HttpRequestOptions
                {
                    Url = url,
                    CancellationToken = cancellationToken,
                    CacheMode = CacheMode.Unconditional,
                    CacheLength = EntryPoint.MetadataRefreshCacheTime

                }, "GET").ConfigureAwait(false))
                {
                    using (var json = response.Content)
                    {
                        var data =
                            await JsonSerializer.DeserializeFromStreamAsync<TvdbResponse<TvdbSeason>>(json).ConfigureAwait(false);
                        // The deserialized envelope is checked before its data is returned.
                        data.ThrowIfNotSuccessful();
                        return data.data;
                    }
                }
            }
            catch (HttpException ex)
            {
                // Only a 404 becomes null, letting GetTvdbSeason fall back to the season from
                // series data; any other status, or an HttpException without a status, is
                // rethrown.
                if (ex.StatusCode.HasValue)
                {
                    if (ex.StatusCode.Value == HttpStatusCode.NotFound)
                    {
                        return null;
                    }
                }
                throw;
            }
        }

        public async Task<TvdbSeason> GetTvdbSeason(SeasonInfo id, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            // A lookup needs either a season number or a TVDB season id, plus series provider ids
            // that pass IsValidSeries.
            if (id.IndexNumber.HasValue || id.HasProviderId(MetadataProviders.Tvdb))
            {
                if (TvdbSeriesProvider.IsValidSeries(id.SeriesProviderIds))
                {
                    // File and IO errors from loading series data are swallowed and end in null,
                    // the same as finding no match.
                    try
                    {
                        if (id.SeriesProviderIds.TryGetValue(MetadataProviders.Tvdb.ToString(), out var seriesId))
                        {
                            var seriesDataPath = await TvdbSeriesProvider.Current.EnsureSeriesInfo(seriesId, directoryService, cancellationToken).ConfigureAwait(false);

                            if (seriesDataPath != null)
                            {
                                TvdbSeason seasonInfo = GetTvdbSeason(id, id.SeriesOrderInfo, seriesDataPath, _logger);
                                if (seasonInfo == null)
                                {
                                    return null;
                                }

                                var seasonTvdbId = seasonInfo.id.ToString(CultureInfo.InvariantCulture);
                                // If the extended fetch returns null, the less detailed season
                                // entry from the series data is returned.
                                return await EnsureSeasonInfo(seriesId, seasonTvdbId, directoryService, cancellationToken).ConfigureAwait(false) ?? seasonInfo;
                            }
                        }
                    }
                    catch (FileNotFoundException)
                    {
                    }
                    catch (IOException)
                    {
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Picks a season from already loaded series data without any network call, and returns
        /// null when nothing matches.
        /// </summary>
        public static TvdbSeason GetTvdbSeason(SeasonInfo id, SeriesOrderInfo seriesOrderInfo, SeriesData seriesData, ILogger logger)
        {
            //if we have a tvdbid we can short cut this
            if (id.ProviderIds.TryGetValue(MetadataProviders.Tvdb.ToString(), out var seasonId))
            {
                return GetSeason(seriesData, seasonId);
            }

            var customOrderProviderKey = seriesOrderInfo?.ProviderKey;
            var customOrderId = seriesOrderInfo?.Id;

            // Only map for the default order because we don't know how to map for the others
            // Another provider using a different order with the same season number could be wrong
            if (!string.IsNullOrEmpty(customOrderProviderKey)
                && !string.Equals(TvdbBaseProvider<Series, SeriesInfo>.StaticKey, customOrderProviderKey, StringComparison.OrdinalIgnoreCase)
                && !string.IsNullOrEmpty(customOrderId))
            {
                logger.Debug("No metadata match found due to custom order selected from another provider: {0} {1}", customOrderProviderKey, customOrderId);
                return null;
            }
            // For example, with IndexNumber 2 and no season 2 of the selected order's type, the
            // lookup is repeated with the type GetSeasonType returns for no order.
            if (id.IndexNumber != null)
            {
                // try the selected order
                var season = GetSeason(seriesData, TvdbEpisodeProvider.GetSeasonType(seriesOrderInfo), id.IndexNumber.Value);

                // if nothing matched, fall back to the order used when none is selected
                if (season == null)
                {
                    season = GetSeason(seriesData, TvdbEpisodeProvider.GetSeasonType(null), id.IndexNumber.Value);
                }
                return season;
            }
            return null;
        }

        private static TvdbSeason GetSeason(SeriesData data, string seasonId)
        {
            if (data.seasons != null && !string.IsNullOrEmpty(seasonId))
            {
                // An id that is not an integer, such as "abc", gives null instead of throwing.
                if (int.TryParse(seasonId, NumberStyles.Integer, CultureInfo.InvariantCulture, out var parsedId))
                {
                    foreach (var season in data.seasons)
                    {
                        if (parsedId == season.id)
                        {
                            return season;
                        }
                    }
                }
            }
            return null;
        }

        private static TvdbSeason GetSeason(SeriesData data, string seasonType, int seasonNumber)
        {
            if (data.seasons != null)
            {
                foreach (var season in data.seasons)
                {
                    // The first season with this number and a case-insensitive type match wins; a
                    // season with no type matches only when seasonType is null.
                    if (seasonNumber == season.number)
                    {
                        if (string.Equals(season.type?.type, seasonType, StringComparison.OrdinalIgnoreCase))
                        {
                            return season;
                        }
                    }

                }
            }
            return null;
        }

        public Task<MetadataResult<MediaBrowser.Controller.Entities.TV.Season>> GetMetadata(SeasonInfo id, CancellationToken cancellationToken)
        {
            // Only the overload taking RemoteMetadataFetchOptions is supported; calling this one
            // always throws.
            throw new NotSupportedException();
        }
    }
}
