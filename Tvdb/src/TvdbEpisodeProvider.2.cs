/*
 * Looks up TVDB metadata for a single episode. GetMetadata calls GetEpisodeData, which loads the
 * series' episode list in the order set by the display order and matches the episode by TVDB id,
 * by season and episode number, or by air date. It then loads the same list in the metadata
 * language and picks that episode by id, falling back to the untranslated entry. Episode lists are
 * held in the request's directory-service cache and on disk as JSON for EntryPoint.CacheHours.
 * Otherwise they are downloaded page by page. Current points at the most recently constructed
 * instance.
 */
using MediaBrowser.Common.Configuration;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Net;
using MediaBrowser.Model.Providers;
using MediaBrowser.Model.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Tvdb
{
    class TvdbEpisodeProvider : TvdbBaseProvider<Episode, EpisodeInfo>,
        IRemoteMetadataProviderWithOptions<Episode, EpisodeInfo>
    {
        /// <summary>
        /// Reassigned by every constructor call, so it holds whichever instance was built last.
        /// </summary>
        internal static TvdbEpisodeProvider Current;
        private readonly IFileSystem _fileSystem;
        private readonly IServerConfigurationManager _config;
        private readonly IHttpClient _httpClient;
        private readonly ILogger _logger;
        private readonly ILocalizationManager _localizationManager;

        public TvdbEpisodeProvider(IFileSystem fileSystem, ILocalizationManager localizationManager, IJsonSerializer jsonSerializer, IServerConfigurationManager config, IHttpClient httpClient, ILogger logger)
            : base(jsonSerializer)
        {
            _fileSystem = fileSystem;
            _config = config;
            _httpClient = httpClient;
            _logger = logger;
            _localizationManager = localizationManager;
            Current = this;
        }

        /// <summary>
        /// Runs a full metadata lookup with a new DirectoryService, so no cached lists from another
        /// refresh are reused. The result is a list with one entry when an episode was found and an
        /// empty list otherwise.
        /// </summary>
        public async Task<IEnumerable<RemoteSearchResult>> GetSearchResults(
            EpisodeInfo searchInfo,
            CancellationToken cancellationToken)
        {
            var result = await GetMetadata(new RemoteMetadataFetchOptions<EpisodeInfo>
            {
                SearchInfo = searchInfo,
                DirectoryService = new DirectoryService(_fileSystem)
            }, cancellationToken).ConfigureAwait(false);

            if (result.HasMetadata)
            {
                return new List<RemoteSearchResult>()
                {
                    result.ToRemoteSearchResult(Name)
                };
            }

            return new List<RemoteSearchResult>();
        }

        /// <summary>
        /// When no episode matches, the returned result has no Item and HasMetadata stays false.
        /// Otherwise a new Episode is filled from the chosen TVDB entry.
        /// </summary>
        public async Task<MetadataResult<Episode>> GetMetadata(RemoteMetadataFetchOptions<EpisodeInfo> options, CancellationToken cancellationToken)
        {
            var result = new MetadataResult<Episode>();
            var searchInfo = options.SearchInfo;

            var tuple = await GetEpisodeData(searchInfo, true, options.DirectoryService, cancellationToken).ConfigureAwait(false);
            var remoteEpisode = tuple.Item1;

            if (remoteEpisode == null)
            {
                return result;
            }

            var episodesData = tuple.Item2;

            // Set for any found episode, whether it was matched by id, by number or by air date.
            result.QueriedById = true;

            result.Item = new Episode();
            result.HasMetadata = true;
            var item = result.Item;

            DateTimeOffset dateTime;
            // A missing or unparsable aired string leaves PremiereDate and ProductionYear unset.
            if (DateTimeOffset.TryParse(remoteEpisode.aired, out dateTime))
            {
                item.PremiereDate = dateTime;
                item.ProductionYear = dateTime.Year;
            }

            // Runtime is in minutes, and zero or negative values are ignored. For example, 45
            // becomes TimeSpan.FromMinutes(45).Ticks = 27,000,000,000.
            if (remoteEpisode.runtime.HasValue)
            {
                if (remoteEpisode.runtime.Value > 0)
                {
                    item.RunTimeTicks = TimeSpan.FromMinutes(remoteEpisode.runtime.Value).Ticks;
                }
            }

            // Holds remoteEpisode.id, the episode's own TVDB id. It becomes the item's Tvdb
            // provider id and is also passed to GetPersonInfos below.
            var seriesTvdbId = remoteEpisode.id;

            item.SetProviderId(MetadataProviders.Tvdb, seriesTvdbId.ToString(CultureInfo.InvariantCulture));
            item.Overview = remoteEpisode.overview;
            item.Name = remoteEpisode.name;
            var episodeNumber = remoteEpisode.number;
            var seasonNumber = remoteEpisode.seasonNumber;
            // Absolute order keeps everything outside specials in one season. A season of 3 is
            // stored as 1, while 0 and 1 pass through unchanged.
            if (searchInfo.SeriesDisplayOrder == SeriesDisplayOrder.Absolute && seasonNumber > 1)
            {
                seasonNumber = 1;
            }

            item.IndexNumber = episodeNumber;
            item.ParentIndexNumber = seasonNumber;

            // Carries the airs-before and airs-after placement that specials use. These fields are
            // filled by AddExtendedInfo when the extended request ran.
            var specialEpisodeNumbers = new LegacySpecialEpisodeNumbers
            {
                AirsAfterSeasonNumber = remoteEpisode.airsAfterSeason,
                AirsBeforeEpisodeNumber = remoteEpisode.airsBeforeEpisode,
                AirsBeforeSeasonNumber = remoteEpisode.airsBeforeSeason
            };

            if (remoteEpisode.remoteIds != null)
            {
                // Each remote id is written into ProviderIds by key, so a later entry with the
                // same key overwrites an earlier one.
                foreach (var id in remoteEpisode.remoteIds)
                {
                    var providerId = id.GetProviderId();
                    item.ProviderIds[providerId.Key] = providerId.Value;
                }
            }

            // Imported only when at least one placement value is present, so regular episodes skip
            // the conversion.
            if (specialEpisodeNumbers.AirsAfterSeasonNumber.HasValue || specialEpisodeNumbers.AirsBeforeEpisodeNumber.HasValue ||
                specialEpisodeNumbers.AirsBeforeSeasonNumber.HasValue)
            {
                item.ImportSpecialEpisodeNumbers(new SpecialEpisodeNumbers(), specialEpisodeNumbers);
            }

            // Clears any people before the cast is added from the episode list.
            result.ResetPeople();

            // episodesData is the translated list returned by GetEpisodeData, or an empty
            // EpisodesData, so it is never null here.
            if (episodesData.characters != null)
            {
                foreach (var person in TvdbSeriesProvider.GetPersonInfos(episodesData.characters, seriesTvdbId))
                {
                    result.AddPerson(person);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the content rating.
        /// </summary>
        internal TvdbContentRating GetContentRating(List<TvdbContentRating> ratings, string preferredCountry)
        {
            // With zero ratings this returns null, and with one it returns that rating. Otherwise
            // it returns the first rating whose country resolves to a region with the same
            // two-letter code as preferredCountry (ignoring case). When none matches, it falls
            // back to the first rating.
            if (ratings.Count < 2)
            {
                return ratings.FirstOrDefault();
            }

            foreach (var rating in ratings)
            {
                var countryInfo = _localizationManager.FindCountryInfo(rating.country.AsSpan());

                if (countryInfo != null && string.Equals(preferredCountry, countryInfo.TwoLetterISORegionName, StringComparison.OrdinalIgnoreCase))
                {
                    return rating;
                }
            }

            return ratings.FirstOrDefault();
        }

        /// <summary>
        /// Searches the list loaded for the requested order first. Only when that fails, and the
        /// order is not Aired, does it load the official list and search again.
        /// </summary>
        private async Task<TvdbEpisode> GetEpisode(EpisodeInfo searchInfo, EpisodesData episodesData, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            var id = searchInfo.SeriesProviderIds[MetadataProviders.Tvdb.ToString()];

            var seasonNumber = searchInfo.ParentIndexNumber;
            // Absolute order is matched against season 1, except for specials in season 0, in line
            // with how GetMetadata folds season numbers.
            if (searchInfo.SeriesDisplayOrder == SeriesDisplayOrder.Absolute && seasonNumber != 0)
            {
                seasonNumber = 1;
            }

            // A missing list, for example after a 404 from TVDB, ends the search before any
            // matching.
            if (episodesData == null)
            {
                return null;
            }

            var episode = FindEpisode(episodesData, searchInfo, seasonNumber);

            if (episode != null)
            {
                return episode;
            }

            // GetSeasonType maps Aired to "official", so the list just searched is already the
            // official one and a refetch would repeat the same lookup.
            if (searchInfo.SeriesDisplayOrder == SeriesDisplayOrder.Aired)
            {
                return null;
            }

            // Refetch using the official episode order
            episodesData = await EnsureEpisodesInfo(id, "official", directoryService, cancellationToken)
                .ConfigureAwait(false);

            if (episodesData == null)
            {
                return null;
            }

            // The season number folded above is reused. For absolute order, the number match
            // therefore only hits official season 1 or 0, while id and date matches are
            // unaffected.
            return FindEpisode(episodesData, searchInfo, seasonNumber);
        }

        /// <summary>
        /// Makes one GET to /episodes/{id}/extended and merges the response into data in place. The
        /// three airs fields are always overwritten, even with null. Content ratings and remote ids
        /// are kept when already set. An empty overview is taken from the first overview
        /// translation.
        /// </summary>
        internal async Task AddExtendedInfo(TvdbEpisode data, CancellationToken cancellationToken)
        {
            using (var response = await EntryPoint.Instance.GetResponse(new HttpRequestOptions
            {
                Url = EntryPoint.BaseUrl + "/episodes/" + data.id.ToString(CultureInfo.InvariantCulture) + "/extended",
                CancellationToken = cancellationToken
            }, "GET").ConfigureAwait(false))
            {
                using (var stream = response.Content)
                {
                    var externalResponseInfo = await JsonSerializer.DeserializeFromStreamAsync<ExtendedEpisodeInfoResponse>(stream).ConfigureAwait(false);

                    // Checked before data is read, so an unsuccessful response throws instead of
                    // merging empty values.
                    externalResponseInfo.ThrowIfNotSuccessful();

                    var item = externalResponseInfo.data;

                    data.airsAfterSeason = item.airsAfterSeason;
                    data.airsBeforeEpisode = item.airsBeforeEpisode;
                    data.airsBeforeSeason = item.airsBeforeSeason;

                    data.contentRatings = data.contentRatings ?? item.contentRatings;
                    data.remoteIds = data.remoteIds ?? item.remoteIds;

                    if (string.IsNullOrEmpty(data.overview))
                    {
                        data.overview = item.translations?.overviewTranslations?.FirstOrDefault()?.overview;
                    }
                }
            }
        }

        /// <summary>
        /// Needs a valid series id plus at least one of an episode number, a premiere date or an
        /// episode TVDB id. Otherwise, or when nothing matches, it returns (null, null). The
        /// episode is found in the untranslated list for the chosen order, then looked up by id in
        /// the list for the preferred language.
        /// </summary>
        public async Task<Tuple<TvdbEpisode, EpisodesData>> GetEpisodeData(EpisodeInfo searchInfo, bool fillExtendedInfo, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            if (TvdbSeriesProvider.IsValidSeries(searchInfo.SeriesProviderIds) && (searchInfo.IndexNumber != null || searchInfo.PremiereDate != null || searchInfo.HasProviderId(MetadataProviders.Tvdb)))
            {
                var seriesTvdbId = searchInfo.SeriesProviderIds[MetadataProviders.Tvdb.ToString()];

                var seasonType = GetSeasonType(searchInfo);

                var episodesData = await EnsureEpisodesInfo(seriesTvdbId, seasonType, directoryService, cancellationToken).ConfigureAwait(false);

                var nonTranslatedEpisode = await GetEpisode(searchInfo, episodesData, directoryService, cancellationToken)
                    .ConfigureAwait(false);

                if (nonTranslatedEpisode == null)
                {
                    return new Tuple<TvdbEpisode, EpisodesData>(null, null);
                }

                // After getting the non-translated episode data, now get a translation
                var episodeTvdbId = nonTranslatedEpisode.id.ToString(CultureInfo.InvariantCulture);
                // The translated list is a separate download and cache entry per language; see the
                // language overload of EnsureEpisodesInfo.
                var preferredTvdbLanguage = EntryPoint.Instance.ConvertToTvdbLanguage(searchInfo.MetadataLanguage);

                var translatedEpisodes = await EnsureEpisodesInfo(seriesTvdbId, seasonType, preferredTvdbLanguage, directoryService, cancellationToken).ConfigureAwait(false);
                // The static overload returns null when translatedEpisodes is null, so a failed
                // translated download falls back below instead of throwing.
                var preferredEpisode = FindEpisode(translatedEpisodes, episodeTvdbId);

                var usingNonTranslated = false;

                if (preferredEpisode == null)
                {
                    preferredEpisode = nonTranslatedEpisode;
                    usingNonTranslated = true;
                }

                if (preferredEpisode == null)
                {
                    return new Tuple<TvdbEpisode, EpisodesData>(preferredEpisode, translatedEpisodes);
                }

                // A translated entry without a name takes the untranslated name.
                if (string.IsNullOrEmpty(preferredEpisode.name))
                {
                    preferredEpisode.name = nonTranslatedEpisode.name;
                }

                // Extended info is fetched only when the untranslated entry is used, and only if
                // the caller asked for it. GetMetadata always passes true.
                if (usingNonTranslated && fillExtendedInfo)
                {
                    await AddExtendedInfo(preferredEpisode, cancellationToken).ConfigureAwait(false);
                }

                // An empty EpisodesData stands in for a missing translated list, so GetMetadata
                // can read characters without a null check.
                return new Tuple<TvdbEpisode, EpisodesData>(preferredEpisode, translatedEpisodes ?? new EpisodesData());
            }

            _logger.Debug("No series identity found for {0}", searchInfo.Name);
            return new Tuple<TvdbEpisode, EpisodesData>(null, null);
        }

        /// <summary>
        /// Tries three matches in priority order, and each scan returns the first hit in list
        /// order. First the episode's TVDB id, then an exact episode and season number pair, then
        /// the air date. An id that is present but not in the list falls through to the other two.
        /// For example, IndexNumber 5 with season 2 returns the first entry with number 5 and
        /// seasonNumber 2.
        /// </summary>
        private TvdbEpisode FindEpisode(EpisodesData data, EpisodeInfo searchInfo, int? seasonNumber)
        {
            var episodeTvdbId = searchInfo.GetProviderId(MetadataProviders.Tvdb);

            if (!string.IsNullOrEmpty(episodeTvdbId))
            {
                var byId = FindEpisode(data, episodeTvdbId);

                if (byId != null)
                {
                    return byId;
                }
            }

            // Skipped when the search has no episode number or the season is unknown.
            if (searchInfo.IndexNumber.HasValue && seasonNumber.HasValue && data.episodes != null)
            {
                var searchEpisodeNumber = searchInfo.IndexNumber.Value;
                var searchSeasonNumber = seasonNumber.Value;

                foreach (var episode in data.episodes)
                {
                    if (episode.number == searchEpisodeNumber &&
                        episode.seasonNumber == searchSeasonNumber)
                    {
                        return episode;
                    }
                }
            }

            if (searchInfo.PremiereDate.HasValue && data.episodes != null)
            {
                // Only the calendar date is compared, so the time of day and offset on either side
                // are ignored. Entries with unparsable aired values never match.
                var dateNumber = searchInfo.PremiereDate.Value.Date;

                foreach (var episode in data.episodes)
                {
                    DateTimeOffset aired;
                    if (DateTimeOffset.TryParse(episode.aired, out aired) && dateNumber == aired.Date)
                    {
                        return episode;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Compares the id text with each episode id written in invariant culture, ignoring case.
        /// An empty id, null data or a null episode list returns null.
        /// </summary>
        internal static TvdbEpisode FindEpisode(EpisodesData data, string episodeId)
        {
            if (!string.IsNullOrEmpty(episodeId) && data != null && data.episodes != null)
            {
                foreach (var episode in data.episodes)
                {
                    if (string.Equals(episodeId, episode.id.ToString(CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase))
                    {
                        return episode;
                    }
                }
            }

            return null;
        }

        private string GetSeasonType(EpisodeInfo searchInfo)
        {
            return GetSeasonType(searchInfo.SeriesDisplayOrder);
        }

        /// <summary>
        /// Absolute maps to "absolute" and Dvd to "dvd". Every other order, including Aired, maps
        /// to "official". The string becomes both a URL segment and part of the cache file name.
        /// </summary>
        internal static string GetSeasonType(SeriesDisplayOrder order)
        {
            if (order == SeriesDisplayOrder.Absolute)
            {
                return "absolute";
            }
            else if (order == SeriesDisplayOrder.Dvd)
            {
                return "dvd";
            }

            return "official";
        }

        /// <summary>
        /// Resolves the list in three tiers. The per-request directory cache comes first, then the
        /// JSON file if it was written within EntryPoint.CacheHours, then the network. With 24
        /// hours, a file written 30 hours ago is downloaded again. A null download result is not
        /// written to disk but is still cached, so the same request does not retry it. An empty id
        /// throws ArgumentNullException.
        /// </summary>
        internal async Task<EpisodesData> EnsureEpisodesInfo(string id, string seasonType, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException("id");
            }

            var dataFilePath = GetDataFilePath(_config.ApplicationPaths, id, seasonType);
            // The file path also serves as the cache key, so different orders and languages never
            // share an entry.
            var cacheKey = dataFilePath;

            EpisodesData result;

            if (!directoryService.TryGetFromCache(cacheKey, out result))
            {
                var fileInfo = _fileSystem.GetFileSystemInfo(dataFilePath);

                // Only re-fetch if it's > n hours, the data provider will likely update the information during the day
                if (fileInfo.Exists && DateTimeOffset.UtcNow - _fileSystem.GetLastWriteTimeUtc(fileInfo) <= TimeSpan.FromHours(EntryPoint.CacheHours))
                {
                    result = await JsonSerializer.DeserializeFromFileAsync<EpisodesData>(dataFilePath).ConfigureAwait(false);
                }

                if (result == null)
                {
                    result = await FetchMainResult(id, seasonType, cancellationToken)
                        .ConfigureAwait(false);

                    if (result != null)
                    {
                        // The series data folder may not exist yet on a first download, so it is
                        // created before writing.
                        _fileSystem.CreateDirectory(_fileSystem.GetDirectoryName(dataFilePath));
                        JsonSerializer.SerializeToFile(result, dataFilePath);
                    }
                }

                directoryService.AddOrUpdateCache(cacheKey, result);
            }

            return result;
        }

        /// <summary>
        /// Same three-tier flow as the overload above, but with a language-specific file, cache key
        /// and URL. Each language is therefore cached and refreshed independently.
        /// </summary>
        internal async Task<EpisodesData> EnsureEpisodesInfo(string id, string seasonType, string language, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException("id");
            }

            var dataFilePath = GetDataFilePath(_config.ApplicationPaths, id, seasonType, language);
            var cacheKey = dataFilePath;

            EpisodesData result;

            if (!directoryService.TryGetFromCache(cacheKey, out result))
            {
                var fileInfo = _fileSystem.GetFileSystemInfo(dataFilePath);

                // Only re-fetch if it's > n hours, the data provider will likely update the information during the day
                if (fileInfo.Exists && DateTimeOffset.UtcNow - _fileSystem.GetLastWriteTimeUtc(fileInfo) <= TimeSpan.FromHours(EntryPoint.CacheHours))
                {
                    result = await JsonSerializer.DeserializeFromFileAsync<EpisodesData>(dataFilePath).ConfigureAwait(false);
                }

                if (result == null)
                {
                    result = await FetchMainResult(id, seasonType, language, cancellationToken)
                        .ConfigureAwait(false);

                    if (result != null)
                    {
                        _fileSystem.CreateDirectory(_fileSystem.GetDirectoryName(dataFilePath));
                        JsonSerializer.SerializeToFile(result, dataFilePath);
                    }
                }

                directoryService.AddOrUpdateCache(cacheKey, result);
            }

            return result;
        }

        /// <summary>
        /// Requests one page by appending ?page=N to the caller's base URL. Strings are immutable,
        /// so the caller's url is unchanged for the next page. A 404 returns null so paging can
        /// stop; other HTTP errors are rethrown, and a response body reporting failure throws via
        /// ThrowIfNotSuccessful.
        /// </summary>
        private async Task<EpisodesResponse> FetchEpisodes(string url, int page, CancellationToken cancellationToken)
        {
            // Checked before each page, so cancellation stops a long paging loop between requests.
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                url += "?page=" + page.ToString(CultureInfo.InvariantCulture);

                using (var response = await EntryPoint.Instance.GetResponse(new HttpRequestOptions
                {
                    Url = url,
                    CancellationToken = cancellationToken

                }, "GET").ConfigureAwait(false))
                {
                    using (var stream = response.Content)
                    {
                        var episodesResponse = await JsonSerializer.DeserializeFromStreamAsync<EpisodesResponse>(stream).ConfigureAwait(false);

                        episodesResponse.ThrowIfNotSuccessful();

                        return episodesResponse;
                    }
                }
            }
            catch (HttpException ex)
            {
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

        /// <summary>
        /// Pages start at 0. The first page's response becomes the accumulator, and later pages
        /// append their episodes to it. The loop stops on a 404, an empty page, or a page shorter
        /// than links.page_size. With page_size 100 and 237 episodes, the pages hold 100, 100 and
        /// 37, so three requests are made. If the very first page is a 404, null is returned.
        /// </summary>
        private async Task<EpisodesData> FetchEpisodesWithAllPages(string url, CancellationToken cancellationToken)
        {
            var page = 0;
            EpisodesResponse totalResult = null;

            while (true)
            {
                var result = await FetchEpisodes(url, page, cancellationToken).ConfigureAwait(false);

                if (result == null)
                {
                    break;
                }

                if (totalResult == null)
                {
                    totalResult = result;
                }
                else
                {
                    totalResult.data.episodes.AddRange(result.data.episodes);
                }

                if (result.data.episodes.Count == 0 || result.data.episodes.Count < result.links.page_size)
                {
                    break;
                }

                page++;
            }

            return totalResult?.data;
        }

        /// <summary>
        /// Builds BaseUrl/series/{id}/episodes/{seasonType}/{language} and collects all pages. A
        /// 404 yields null; other HTTP errors reach the caller of EnsureEpisodesInfo.
        /// </summary>
        private async Task<EpisodesData> FetchMainResult(string seriesId, string seasonType, string language, CancellationToken cancellationToken)
        {
            try
            {
                var url = EntryPoint.BaseUrl +
                    "/series/" + seriesId + "/episodes/" + seasonType + "/" + language;

                return await FetchEpisodesWithAllPages(url, cancellationToken).ConfigureAwait(false);
            }
            catch (HttpException ex)
            {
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

        /// <summary>
        /// Same as the language overload, but without the language segment in the URL.
        /// </summary>
        private async Task<EpisodesData> FetchMainResult(string seriesId, string seasonType, CancellationToken cancellationToken)
        {
            try
            {
                var url = EntryPoint.BaseUrl +
                    "/series/" + seriesId + "/episodes/" + seasonType;

                return await FetchEpisodesWithAllPages(url, cancellationToken).ConfigureAwait(false);
            }
            catch (HttpException ex)
            {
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

        /// <summary>
        /// Names the cache file after the order, for example "episodes-dvd.json", inside the series
        /// data folder from TvdbSeriesProvider.
        /// </summary>
        internal static string GetDataFilePath(IApplicationPaths appPaths, string seriesId, string seasonType)
        {
            var filename = string.Format("episodes-{0}.json", seasonType);

            return Path.Combine(TvdbSeriesProvider.GetSeriesDataPath(appPaths, seriesId), filename);
        }

        /// <summary>
        /// Adds the language to the name, so seasonType "dvd" and language "en" give
        /// "episodes-dvd-en.json".
        /// </summary>
        internal static string GetDataFilePath(IApplicationPaths appPaths, string seriesId, string seasonType, string language)
        {
            var filename = string.Format("episodes-{0}-{1}.json", seasonType, language);

            return Path.Combine(TvdbSeriesProvider.GetSeriesDataPath(appPaths, seriesId), filename);
        }

        /// <summary>
        /// Uses _httpClient directly rather than EntryPoint.Instance.GetResponse, which the episode
        /// requests above go through.
        /// </summary>
        public Task<HttpResponseInfo> GetImageResponse(string url, CancellationToken cancellationToken)
        {
            return _httpClient.GetResponse(new HttpRequestOptions
            {
                CancellationToken = cancellationToken,
                Url = url
            });
        }

        public int Order
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Only the options overload is implemented; calling this one always throws
        /// NotSupportedException.
        /// </summary>
        public Task<MetadataResult<Episode>> GetMetadata(EpisodeInfo searchInfo, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }
    }
}
