/*
 * Supplies series-level metadata from TVDB. A series is resolved to a TVDB id, either from its
 * provider ids or through a name search with FindItem. EnsureSeriesInfo then downloads the
 * extended series record, caching it in the supplied directory service, and AddSeriesInfo maps it
 * onto a new Series with dates, status, ids, translated name and overview, genres, studios, rating
 * and people. When a name search carries an episode air date, each candidate is fetched again
 * through GetMetadata and kept only if that year lies between the series' premiere and end years.
 * The class also lists the series' season orderings and builds episode search results, merging
 * per-language episode lists over the untranslated one.
 */
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Providers;
using MediaBrowser.Model.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Tvdb
{
    /// <summary>
    /// FindItem, TryParseAirDate, GetPersonInfos, Name, StaticKey and JsonSerializer are not
    /// declared in this class and are reached through TvdbBaseProvider.
    /// </summary>
    public class TvdbSeriesProvider : TvdbBaseProvider<Series, SeriesInfo>, ISeriesMetadataProvider, IHasOrder, IHasSupportedExternalIdentifiers
    {
        private readonly IFileSystem _fileSystem;
        private readonly ILogger _logger;

        /// <summary>
        /// Assigned by the constructor, so it refers to the most recently constructed instance,
        /// giving static and internal code a way to reach this provider.
        /// </summary>
        internal static TvdbSeriesProvider Current { get; private set; }

        public TvdbSeriesProvider(IJsonSerializer jsonSerializer, MediaBrowser.Common.Net.IHttpClient httpClient, IFileSystem fileSystem, ILogger logger)
          : base(jsonSerializer, httpClient)
        {
            _fileSystem = fileSystem;
            _logger = logger;
            Current = this;
        }

        public string[] GetSupportedExternalIdentifiers()
        {
            return new[] { MetadataProviders.Tvdb.ToString() };
        }

        /// <summary>
        /// With a TVDB id already present, a full metadata fetch is tried and wrapped as a single
        /// result. If there is no id, or the fetch finds no record, it falls back to a name search.
        /// The new DirectoryService means the series cache lasts only for this call.
        /// </summary>
        public async Task<IEnumerable<RemoteSearchResult>> GetSearchResults(SeriesInfo searchInfo, CancellationToken cancellationToken)
        {
            var directoryService = new DirectoryService(_fileSystem);

            if (IsValidSeries(searchInfo.ProviderIds))
            {
                var result = await GetMetadata(new RemoteMetadataFetchOptions<SeriesInfo>
                {
                    SearchInfo = searchInfo,
                    DirectoryService = directoryService

                }, cancellationToken).ConfigureAwait(false);

                if (result.HasMetadata)
                {
                    return new List<RemoteSearchResult>
                        {
                            result.ToRemoteSearchResult(Name)
                        };
                }
            }

            return await FindItem(searchInfo, "series", directoryService, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// QueriedById stays true only when the incoming info already holds a non-blank TVDB id.
        /// Otherwise the first name-search hit supplies the id. If no id can be found, the empty
        /// result comes back with HasMetadata unset.
        /// </summary>
        public async Task<MetadataResult<Series>> GetMetadata(RemoteMetadataFetchOptions<SeriesInfo> options,
            CancellationToken cancellationToken)
        {
            var info = options.SearchInfo;

            var result = new MetadataResult<Series>();

            result.QueriedById = true;
            var seriesProviderIds = new ProviderIdDictionary(info.ProviderIds);
            if (!IsValidSeries(seriesProviderIds))
            {
                result.QueriedById = false;
                var seriesId = (await FindItem(info, "series", options.DirectoryService, cancellationToken)
                    .ConfigureAwait(false)).FirstOrDefault();

                if (seriesId != null)
                {
                    var tvdbId = seriesId.GetProviderId(MetadataProviders.Tvdb);
                    if (!string.IsNullOrEmpty(tvdbId))
                    {
                        seriesProviderIds[MetadataProviders.Tvdb.ToString()] = tvdbId;
                    }
                }
            }

            // Checked between the possibly slow name search and the series download, so a
            // cancelled refresh stops before any further request.
            cancellationToken.ThrowIfCancellationRequested();

            if (IsValidSeries(seriesProviderIds))
            {
                // FetchSeriesData builds a brand-new MetadataResult, so the flag is saved first
                // and restored afterwards or it would be lost.
                var queriedById = result.QueriedById;
                result = await FetchSeriesData(seriesProviderIds[MetadataProviders.Tvdb.ToString()], EntryPoint.Instance.ConvertToTvdbLanguages(info), info.MetadataCountryCode, options.DirectoryService, cancellationToken).ConfigureAwait(false);
                result.QueriedById = queriedById;
                // A 404 from TVDB leaves Item null, which is how a missing series turns into
                // HasMetadata false.
                result.HasMetadata = result.Item != null;
            }

            return result;
        }

        public Task<MetadataResult<Series>> GetMetadata(SeriesInfo searchInfo, CancellationToken cancellationToken)
        {
            // We should never need this currently
            throw new NotSupportedException();
        }

        /// <summary>
        /// Filtering applies only when the search carries an episode air date and the results came
        /// from a name search. Id-based results pass through unchanged. Each candidate costs one
        /// sequential metadata fetch, in the original order.
        /// </summary>
        protected override async Task<List<RemoteSearchResult>> FilterSearchResults(List<RemoteSearchResult> results, SeriesInfo searchInfo, bool foundByName, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            if (searchInfo.EpisodeAirDate is DateTimeOffset episodeAirDate && foundByName)
            {
                var airedResults = new List<RemoteSearchResult>();
                foreach (var item in results)
                {
                    if (await AiredWithin(item, episodeAirDate, searchInfo, directoryService, cancellationToken).ConfigureAwait(false))
                    {
                        airedResults.Add(item);
                    }
                }
                results = airedResults;
            }

            return results;
        }

        /// <summary>
        /// Results are cached per TVDB id in the directory service, for example under
        /// "tvdb-series-12345" for id 12345. A null result from a 404 is cached as well, so later
        /// lookups through the same directory service do not query again.
        /// </summary>
        internal async Task<SeriesData> EnsureSeriesInfo(string tvdbId, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(tvdbId))
            {
                throw new ArgumentNullException("tvdbId");
            }

            var cacheKey = "tvdb-series-" + tvdbId;

            if (!directoryService.TryGetFromCache(cacheKey, out SeriesData result))
            {
                result = await FetchMainResult(tvdbId, cancellationToken).ConfigureAwait(false);

                directoryService.AddOrUpdateCache(cacheKey, result);
            }

            return result;
        }

        private async Task<SeriesData> FetchMainResult(string id, CancellationToken cancellationToken)
        {
            // The extended endpoint with meta=translations returns the translated names and
            // overviews that AddSeriesInfo reads.
            var url = EntryPoint.BaseUrl + "/series/" + id + "/extended?meta=translations";

            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                // Unconditional caching lets the HTTP layer reuse a stored response for
                // MetadataRefreshCacheTime without revalidating it.
                using (var response = await EntryPoint.Instance.GetResponse(new MediaBrowser.Common.Net.HttpRequestOptions
                {
                    Url = url,
                    CancellationToken = cancellationToken,
                    CacheMode = MediaBrowser.Common.Net.CacheMode.Unconditional,
                    CacheLength = EntryPoint.MetadataRefreshCacheTime

                }, "GET").ConfigureAwait(false))
                {
                    using (var json = response.Content)
                    {
                        var result = await JsonSerializer.DeserializeFromStreamAsync<TvdbResponse<SeriesData>>(json).ConfigureAwait(false);
                        // A deserialized body that reports failure is turned into an exception
                        // here instead of returning its data.
                        result.ThrowIfNotSuccessful();
                        return result.data;
                    }
                }
            }
            catch (MediaBrowser.Model.Net.HttpException e)
            {
                // Only 404 is treated as "no such series" and becomes null; every other HTTP error
                // propagates to the caller.
                if (e.StatusCode.HasValue && e.StatusCode.Value == HttpStatusCode.NotFound)
                {
                    return null;
                }

                throw;
            }
        }

        private async Task<MetadataResult<Series>> FetchSeriesData(string tvdbId, string[] tvdbLangages, string country, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            var result = new MetadataResult<Series>();

            var mainResult = await EnsureSeriesInfo(tvdbId, directoryService, cancellationToken).ConfigureAwait(false);

            // The result is returned with Item null, which GetMetadata reads as no metadata.
            if (mainResult == null)
            {
                return result;
            }

            result.Item = new Series();
            AddSeriesInfo(result, mainResult, tvdbLangages, country);

            return result;
        }

        private void AddSeriesInfo(MetadataResult<Series> metadataResult, SeriesData data, string[] tvdbLangages, string country)
        {
            var series = metadataResult.Item;

            // One parsed date fills both fields, for example a first-aired date in 2010 gives
            // ProductionYear 2010.
            if (TryParseAirDate(data.firstAired, out DateTimeOffset firstAired))
            {
                series.PremiereDate = firstAired;
                series.ProductionYear = firstAired.Year;
            }

            if (data.averageRuntime > 0)
            {
                // The average runtime is in minutes, so 45 becomes 45 × 60 × 10,000,000 =
                // 27,000,000,000 ticks. Zero or negative values leave RunTimeTicks unset.
                series.RunTimeTicks = TimeSpan.FromMinutes(data.averageRuntime).Ticks;
            }

            // Status names are compared case-insensitively. Any other or missing status leaves
            // Status at its default.
            if (string.Equals(data.status?.name, "Continuing", StringComparison.OrdinalIgnoreCase))
            {
                series.Status = SeriesStatus.Continuing;
            }
            else if (string.Equals(data.status?.name, "Ended", StringComparison.OrdinalIgnoreCase))
            {
                series.Status = SeriesStatus.Ended;
            }

            // An end date is recorded only for ended series, so a continuing show never gets one
            // even if lastAired is filled.
            if (series.Status == SeriesStatus.Ended && TryParseAirDate(data.lastAired, out DateTimeOffset endDate))
            {
                series.EndDate = endDate;
            }

            // The TVDB id is written before the remote ids, so a remote id mapping to the same key
            // would overwrite it.
            series.SetProviderId(MetadataProviders.Tvdb, data.id.ToString(CultureInfo.InvariantCulture));

            if (data.remoteIds != null)
            {
                foreach (var id in data.remoteIds)
                {
                    var p = id.GetProviderId();
                    series.ProviderIds[p.Key] = p.Value;
                }
            }

            // Overview is left untouched when no translation matches the preferred languages.
            var overviewTranslation = data.translations?.GetOverviewTranslation(tvdbLangages, true);

            if (overviewTranslation != null)
            {
                series.Overview = overviewTranslation.overview;
            }

            // When no translated name matches, the untranslated record name is used.
            var nameTranslation = data.translations?.GetNameTranslation(tvdbLangages, true);

            if (nameTranslation != null)
            {
                series.Name = nameTranslation.name;
            }
            else
            {
                series.Name = data.name;
            }

            series.SetGenres(data.genres.Select(i => i.name));

            series.SetStudios(data.companies.Select(i => i.name));

            if (data.contentRatings != null)
            {
                // The rating is picked by country through the episode provider's shared logic, and
                // is skipped when none matches.
                var rating = TvdbEpisodeProvider.Current.GetContentRating(data.contentRatings, country);

                if (rating != null)
                {
                    series.OfficialRating = rating.name;
                }
            }

            // People are cleared first so the cast list reflects only this record's characters.
            metadataResult.ResetPeople();

            if (data.characters != null)
            {
                foreach (var person in GetPersonInfos(data.characters))
                {
                    metadataResult.AddPerson(person);
                }
            }
        }

        internal static bool IsValidSeries(Dictionary<string, string> seriesProviderIds)
        {
            // True only for a present, non-whitespace TVDB id, so a value of "  " counts as
            // missing.
            return seriesProviderIds.TryGetValue(MetadataProviders.Tvdb.ToString(), out string id) && !string.IsNullOrWhiteSpace(id);
        }

        /// <summary>
        /// The comparison uses years only. For a series running 2010 to 2015, an episode aired in
        /// 2009 or 2016 is rejected, while anything from 2010 through 2015 is accepted. A series
        /// with no end date is open-ended.
        /// </summary>
        private async Task<bool> AiredWithin(RemoteSearchResult remoteSearchResult, DateTimeOffset episodeAirDate, SeriesInfo seriesSearchInfo,
            IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            _logger.Info("Checking AiredWithin for {0}. episodeAirDate: {1}", remoteSearchResult.Name, episodeAirDate.UtcDateTime.ToShortDateString());

            // A cheap check on the search result's own premiere year runs before any network
            // fetch. Candidates without a premiere date are rejected outright.
            if (!remoteSearchResult.PremiereDate.HasValue || episodeAirDate.Year < remoteSearchResult.PremiereDate.Value.Year)
            {
                return false;
            }

            // The candidate's provider ids are passed along, so GetMetadata takes the id path when
            // the candidate already has a TVDB id.
            var seriesInfo = new SeriesInfo
            {
                ProviderIds = remoteSearchResult.ProviderIds,
                MetadataLanguage = seriesSearchInfo.MetadataLanguage,
                MetadataCountryCode = seriesSearchInfo.MetadataCountryCode,
                EnableAdultMetadata = seriesSearchInfo.EnableAdultMetadata,
                Name = remoteSearchResult.Name,
                Year = remoteSearchResult.ProductionYear,
                PremiereDate = remoteSearchResult.PremiereDate
            };
            var seriesResult = await GetMetadata(new RemoteMetadataFetchOptions<SeriesInfo>
            {
                SearchInfo = seriesInfo,
                DirectoryService = directoryService
            }, cancellationToken).ConfigureAwait(false);

            if (seriesResult.HasMetadata)
            {
                _logger.Info("AiredWithin for {0} Item.PremiereDate: {1}, Item.EndDate: {2}", seriesInfo.Name, seriesResult.Item.PremiereDate?.UtcDateTime.ToShortDateString(), seriesResult.Item.EndDate?.UtcDateTime.ToShortDateString());

                // The fetched record's premiere date is checked again because it can differ from
                // the search result's. Missing dates reject the candidate.
                if (!seriesResult.Item.PremiereDate.HasValue || episodeAirDate.Year < seriesResult.Item.PremiereDate.Value.Year)
                {
                    return false;
                }

                if (seriesResult.Item.EndDate.HasValue == true && episodeAirDate.Year > seriesResult.Item.EndDate.Value.Year)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        public static string ProviderName
        {
            get
            {
                return Plugin.StaticName;
            }
        }

        /// <summary>
        /// Order 0 is reported to the host through IHasOrder.
        /// </summary>
        public int Order
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Each ordering's Id joins the season type id and its type string with an underscore, for
        /// example id 1 and type "official" give "1_official". The alternate name is preferred over
        /// the plain name. A missing series or season list yields an empty array.
        /// </summary>
        public async Task<NameIdPair[]> GetSeriesOrders(SeriesInfo searchInfo, CancellationToken cancellationToken)
        {
            if (!IsValidSeries(searchInfo.ProviderIds))
            {
                return Array.Empty<NameIdPair>();
            }

            var series = await EnsureSeriesInfo(searchInfo.GetProviderId(MetadataProviders.Tvdb), new DirectoryService(_fileSystem), cancellationToken).ConfigureAwait(false);

            var list = new List<NameIdPair>();

            foreach (var seasonType in series?.seasonTypes ?? new List<TvdbSeasonType>())
            {
                var seasonName = seasonType.alternateName;

                if (string.IsNullOrEmpty(seasonName))
                {
                    seasonName = seasonType.name;
                }

                list.Add(new NameIdPair
                {
                    Name = seasonName,
                    Id = seasonType.id.ToString(CultureInfo.InvariantCulture) + "_" + seasonType.type
                });
            }

            return list.ToArray();
        }

        public async Task<RemoteSearchResult[]> GetAllEpisodes(SeriesInfo seriesInfo, CancellationToken cancellationToken)
        {
            string providerId = seriesInfo.GetProviderId(MetadataProviders.Tvdb);
            if (string.IsNullOrEmpty(providerId))
            {
                return Array.Empty<RemoteSearchResult>();
            }
            var order = seriesInfo.SeriesOrderInfo?.ProviderKey;
            var orderId = seriesInfo.SeriesOrderInfo?.Id;
            // An ordering chosen from another provider, with both its key and id set, means TVDB
            // episode numbering would not match, so no episodes are returned.
            if (!string.IsNullOrEmpty(order) && !string.Equals(StaticKey, order, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(orderId))
            {
                _logger.Debug("No metadata match found due to custom order selected from another provider: {0} {1}", order, orderId);
                return Array.Empty<RemoteSearchResult>();
            }
            var seasonType = TvdbEpisodeProvider.GetSeasonType(seriesInfo.SeriesOrderInfo);
            var tvdbLanguages = EntryPoint.Instance.ConvertToTvdbLanguages(seriesInfo);
            var directoryService = new DirectoryService(_fileSystem);
            // Episode lists are reused from cache for at least three days.
            var minCacheLength = TimeSpan.FromDays(3);
            var episodeData = await TvdbEpisodeProvider.Current.EnsureEpisodesInfo(providerId, seasonType, minCacheLength, directoryService, cancellationToken).ConfigureAwait(false);
            // Translated lists are only fetched once the base list has episodes, since results are
            // built from that base list.
            if ((episodeData?.episodes?.Count ?? 0) == 0)
            {
                return Array.Empty<RemoteSearchResult>();
            }
            var translatedEpisodesDatas = new List<EpisodesData>();
            // Languages are fetched in the order ConvertToTvdbLanguages returns them, which sets
            // their precedence in ToRemoteSearchResult. Languages with no data are skipped.
            foreach (var language in tvdbLanguages)
            {
                var translatedEpisodesData = await TvdbEpisodeProvider.Current.EnsureEpisodesInfo(providerId, seasonType, language, minCacheLength, directoryService, cancellationToken).ConfigureAwait(false);
                if (translatedEpisodesData != null)
                {
                    translatedEpisodesDatas.Add(translatedEpisodesData);
                }
            }
            var results = episodeData.episodes
                .Select(i => ToRemoteSearchResult(i, translatedEpisodesDatas))
                .ToArray();
            return results;
        }

        /// <summary>
        /// Name and overview are taken independently from the first translated list, in language
        /// order, that has a non-empty value. They can therefore come from different languages, and
        /// they fall back to the untranslated episode when no translation supplies one.
        /// </summary>
        protected RemoteSearchResult ToRemoteSearchResult(TvdbEpisode episode, List<EpisodesData> translatedEpisodesDatas)
        {
            var result = new RemoteSearchResult
            {
                SearchProviderName = Name,
                IndexNumber = episode.number,
                ParentIndexNumber = episode.seasonNumber
            };

            var id = episode.id.ToString(CultureInfo.InvariantCulture);

            foreach (var translatedEpisodesData in translatedEpisodesDatas)
            {
                // Translated lists are matched to the episode by its TVDB episode id, not by
                // season and number.
                var translatedEpisode = TvdbEpisodeProvider.FindEpisode(translatedEpisodesData, id);
                if (translatedEpisode == null)
                {
                    continue;
                }
                if (string.IsNullOrEmpty(result.Name) && !string.IsNullOrEmpty(translatedEpisode.name))
                {
                    result.Name = translatedEpisode.name;
                }
                if (string.IsNullOrEmpty(result.Overview) && !string.IsNullOrEmpty(translatedEpisode.overview))
                {
                    result.Overview = translatedEpisode.overview;
                }
            }
            if (string.IsNullOrEmpty(result.Name))
            {
                result.Name = episode.name;
            }
            if (string.IsNullOrEmpty(result.Overview))
            {
                result.Overview = episode.overview;
            }

            // An unparsable or missing air date leaves both PremiereDate and ProductionYear unset.
            if (TryParseAirDate(episode.aired, out DateTimeOffset firstAired))
            {
                result.PremiereDate = firstAired;
                result.ProductionYear = firstAired.Year;
            }

            if (episode.remoteIds != null)
            {
                // Each remote id becomes a provider id, and a later entry with the same key
                // replaces an earlier one.
                foreach (var remoteId in episode.remoteIds)
                {
                    var provider = remoteId.GetProviderId();
                    result.ProviderIds[provider.Key] = provider.Value;
                }
            }

            return result;
        }
    }
}
