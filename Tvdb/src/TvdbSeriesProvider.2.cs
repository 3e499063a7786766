/*
 * Supplies TV series metadata from the TVDB web API to the media server. Searches first try a
 * known TVDB id and fall back to a name search. Name-search hits can be filtered by whether a
 * given episode air date falls within each candidate's run. Series JSON is cached three ways: in
 * the per-scan directory service, then in a series.json file under the cache path, then fetched
 * over HTTP. It also lists a series' episodes by merging untranslated episode data with translated
 * names and overviews that TvdbEpisodeProvider provides.
 */
using MediaBrowser.Common.Configuration;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Controller.Library;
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
using MediaBrowser.Controller.Entities;

namespace Tvdb
{
    public class TvdbSeriesProvider : TvdbBaseProvider<Series, SeriesInfo>, IRemoteMetadataProviderWithOptions<Series, SeriesInfo>, ISeriesMetadataProvider, IHasOrder
    {
        /// <summary>
        /// Set by the constructor, so it points to the most recently constructed instance; static
        /// helpers elsewhere reach this provider through it.
        /// </summary>
        internal static TvdbSeriesProvider Current { get; private set; }

        readonly IZipClient _zipClient;
        readonly IHttpClient _httpClient;
        readonly IFileSystem _fileSystem;
        readonly IServerConfigurationManager _config;
        readonly ILogger _logger;
        readonly ILibraryManager _libraryManager;
        readonly ILocalizationManager _localizationManager;

        public TvdbSeriesProvider(IZipClient zipClient, IJsonSerializer jsonSerializer, IHttpClient httpClient, IFileSystem fileSystem, IServerConfigurationManager config, ILogger logger, ILibraryManager libraryManager, ILocalizationManager localizationManager)
            : base(jsonSerializer)
        {
            _zipClient = zipClient;
            _httpClient = httpClient;
            _fileSystem = fileSystem;
            _config = config;
            _logger = logger;
            _libraryManager = libraryManager;
            _localizationManager = localizationManager;

            Current = this;
        }

        /// <summary>
        /// When the info already carries a non-blank TVDB id and the fetch returns an item, that
        /// single item is the answer. Otherwise, including when the id lookup finds nothing, the
        /// base class name search runs instead.
        /// </summary>
        public async Task<IEnumerable<RemoteSearchResult>> GetSearchResults(SeriesInfo searchInfo, CancellationToken cancellationToken)
        {
            // One DirectoryService is shared by the id fetch and the name search, so series data
            // loaded by one is served from its cache to the other.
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
        /// Resolves a TVDB id first and then loads the full series by that id. QueriedById records
        /// whether the id came from the caller (true) or from the first name-search hit (false).
        /// </summary>
        public async Task<MetadataResult<Series>> GetMetadata(RemoteMetadataFetchOptions<SeriesInfo> options, CancellationToken cancellationToken)
        {
            var searchInfo = options.SearchInfo;
            var result = new MetadataResult<Series>();
            result.QueriedById = true;

            // See if search info already has a tvdb id
            var providerIds = new ProviderIdDictionary(searchInfo.ProviderIds);
            if (!IsValidSeries(providerIds))
            {
                result.QueriedById = false;

                // Only the first search result is used; if it has no TVDB id, providerIds stays
                // invalid and the empty result is returned.
                var searchResults = await FindItem(searchInfo, "series", options.DirectoryService, cancellationToken).ConfigureAwait(false);

                var match = searchResults.FirstOrDefault();

                if (match != null)
                {
                    var providerId = match.GetProviderId(MetadataProviders.Tvdb);
                    if (!string.IsNullOrEmpty(providerId))
                    {
                        providerIds[MetadataProviders.Tvdb.ToString()] = providerId;
                    }
                }
            }
            cancellationToken.ThrowIfCancellationRequested();

            // Always try to search by the series tvdb id if we have one. 
            if (IsValidSeries(providerIds))
            {
                // FetchSeriesData builds a fresh MetadataResult, so the flag is saved here and
                // restored afterwards.
                var queriedById = result.QueriedById;
                result = await FetchSeriesData(
                    providerIds[MetadataProviders.Tvdb.ToString()], 
                    TvdbEpisodeProvider.GetSeasonType(SeriesDisplayOrder.Default),
                    searchInfo.MetadataLanguage, 
                    searchInfo.MetadataCountryCode,
                    options.DirectoryService, 
                    cancellationToken).ConfigureAwait(false);

                result.QueriedById = queriedById;
                // A null Item means the id was unknown to TVDB (FetchMainResult returned null), so
                // HasMetadata is false.
                result.HasMetadata = result.Item != null;
            }

            return result;
        }

        /// <summary>
        /// Convenience overload that wraps the info with a new DirectoryService, so nothing is
        /// shared with other calls' caches.
        /// </summary>
        public Task<MetadataResult<Series>> GetMetadata(SeriesInfo searchInfo, CancellationToken cancellationToken)
        {
            return GetMetadata(new RemoteMetadataFetchOptions<SeriesInfo>
            {
                SearchInfo = searchInfo,
                DirectoryService = new DirectoryService(_fileSystem)

            }, cancellationToken);
        }

        /// <summary>
        /// Applies the air-date filter only when the caller supplied an episode air date and the
        /// results came from a name search. Results found by id are returned unchanged.
        /// </summary>
        protected override async Task<List<RemoteSearchResult>> FilterSearchResults(
            List<RemoteSearchResult> results, 
            SeriesInfo searchInfo, 
            string language, 
            bool foundByName,
            IDirectoryService directoryService,
            CancellationToken cancellationToken)
        {
            if (searchInfo.EpisodeAirDate.HasValue && foundByName)
            {
                var filteredResults = new List<RemoteSearchResult>();
                // Candidates are checked one at a time, and each may load full series data. The
                // original result order is kept for those that pass.
                foreach (var result in results)
                {
                    if (await AiredWithin(result, searchInfo.EpisodeAirDate.Value, language, directoryService, cancellationToken).ConfigureAwait(false))
                    {
                        filteredResults.Add(result);
                    }
                }
                results = filteredResults;
            }
            return results;
        }

        /// <summary>
        /// Builds &lt;CachePath&gt;/tvdb/&lt;tvdbId&gt;, the folder that holds one series' cached
        /// files.
        /// </summary>
        internal static string GetSeriesDataPath(IApplicationPaths appPaths, string tvdbId)
        {
            return Path.Combine(GetSeriesDataPath(appPaths), tvdbId);
        }

        /// <summary>
        /// Every language maps to the same series.json in the series folder, because the stored
        /// data is the extended record with all translations embedded.
        /// </summary>
        internal string GetDataFilePath(string tvdbId, string preferredLanguage)
        {
            if (string.IsNullOrEmpty(tvdbId))
            {
                throw new ArgumentNullException("tvdbId");
            }

            var path = GetSeriesDataPath(_config.ApplicationPaths, tvdbId);

            var filename = "series.json";

            return Path.Combine(path, filename);
        }

        /// <summary>
        /// Returns series data by checking the DirectoryService memory cache, then the series.json
        /// file if it was written within EntryPoint.CacheHours, then the web API. A file older than
        /// that window is ignored and refetched.
        /// </summary>
        internal async Task<SeriesData> EnsureSeriesInfo(string tvdbId, string language, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(tvdbId))
            {
                throw new ArgumentNullException("tvdbId");
            }

            var dataFilePath = GetDataFilePath(tvdbId, language);
            var cacheKey = dataFilePath;
            if (!directoryService.TryGetFromCache(cacheKey, out SeriesData cachedResult))
            {
                var fileInfo = _fileSystem.GetFileSystemInfo(dataFilePath);

                // The age check uses the file's last write time, so rewriting the file after a
                // fetch restarts the freshness window.
                if (fileInfo.Exists && (DateTimeOffset.UtcNow - _fileSystem.GetLastWriteTimeUtc(fileInfo)) <= TimeSpan.FromHours(EntryPoint.CacheHours))
                {
                    cachedResult = await JsonSerializer.DeserializeFromFileAsync<SeriesData>(dataFilePath).ConfigureAwait(false);
                }

                // Reached both when no fresh file exists and when deserializing the file yielded
                // null.
                if (cachedResult == null)
                {
                    cachedResult = await FetchMainResult(tvdbId, language, cancellationToken).ConfigureAwait(false);

                    // A 404 yields null, which is not written to disk, so the next scan asks the
                    // API again.
                    if (cachedResult != null)
                    {
                        _fileSystem.CreateDirectory(_fileSystem.GetDirectoryName(dataFilePath));
                        JsonSerializer.SerializeToFile(cachedResult, dataFilePath);
                    }
                }
                // The value is stored even when null, so later calls sharing this DirectoryService
                // reuse the miss without another HTTP request.
                directoryService.AddOrUpdateCache(cacheKey, cachedResult);
            }
            return cachedResult;
        }

        /// <summary>
        /// Requests /series/{id}/extended with meta=translations, which makes translations arrive
        /// with the main record. Returns null on HTTP 404 and lets every other HttpException
        /// propagate.
        /// </summary>
        internal async Task<SeriesData> FetchMainResult(string id, string language, CancellationToken cancellationToken)
        {
            var url = EntryPoint.BaseUrl + "/series/" + id + "/extended?meta=translations";

            cancellationToken.ThrowIfCancellationRequested();
            SeriesData seriesData;
            try
            {
                using (var response = await EntryPoint.Instance.GetResponse(new HttpRequestOptions
                {
                    Url = url,

                    CancellationToken = cancellationToken

                }, "GET").ConfigureAwait(false))
                {
                    using (var json = response.Content)
                    {
                        var result = await JsonSerializer.DeserializeFromStreamAsync<SeriesResponse>(json).ConfigureAwait(false);

                        // An HTTP success whose payload reports failure is turned into an
                        // exception here rather than returning partial data.
                        result.ThrowIfNotSuccessful();

                        seriesData = result.data;
                    }
                }
            }
            catch (HttpException ex)
            {
                if (ex.StatusCode.HasValue && ex.StatusCode.Value == HttpStatusCode.NotFound)
                {
                    return null;
                }
                throw;
            }

            cancellationToken.ThrowIfCancellationRequested();
            return seriesData;
        }

        /// <summary>
        /// Returns an empty result (Item null) when the series cannot be obtained, and otherwise a
        /// new Series filled by AddSeriesInfo.
        /// </summary>
        private async Task<MetadataResult<Series>> FetchSeriesData(string tvdbId, string seasonType, string language, string country, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            var result = new MetadataResult<Series>();
            var data = await EnsureSeriesInfo(tvdbId, language, directoryService, cancellationToken).ConfigureAwait(false);
            if (data == null)
            {
                return result;
            }
            result.Item = new Series();
            AddSeriesInfo(result, data, language, country);
            return result;
        }
        
        /// <summary>
        /// Copies TVDB fields onto the Series. Dates, runtime, status and translations are applied
        /// only when present or parseable, so missing values leave the defaults untouched.
        /// </summary>
        private void AddSeriesInfo(MetadataResult<Series> metadataResult, SeriesData data, string language, string country)
        {
            var series = metadataResult.Item;

            DateTimeOffset date;
            if (DateTimeOffset.TryParse(data.firstAired, out date))
            {
                series.PremiereDate = date;
                series.ProductionYear = date.Year;
            }

            if (data.averageRuntime > 0)
            {
                // averageRuntime is in minutes; for example 45 becomes
                // TimeSpan.FromMinutes(45).Ticks, which is 27,000,000,000 ticks.
                series.RunTimeTicks = TimeSpan.FromMinutes(data.averageRuntime).Ticks;
            }

            // Status names match case-insensitively. Any value other than Continuing or Ended
            // leaves Status unset.
            if (string.Equals(data.status?.name, "Continuing", StringComparison.OrdinalIgnoreCase))
            {
                series.Status = MediaBrowser.Model.Entities.SeriesStatus.Continuing;
            } else if (string.Equals(data.status?.name, "Ended", StringComparison.OrdinalIgnoreCase))
            {
                series.Status = MediaBrowser.Model.Entities.SeriesStatus.Ended;
                // The end date is read only for ended series, so a continuing series never gets an
                // EndDate from lastAired.
                if (DateTimeOffset.TryParse(data.lastAired, out var endDate))
                {
                    series.EndDate = endDate;
                }
            }

            series.SetProviderId(MetadataProviders.Tvdb, data.id.ToString(CultureInfo.InvariantCulture));

            // set common IDs
            foreach (var i in data.remoteIds)
            {
                var providerId = i.GetProviderId();
                series.ProviderIds[providerId.Key] = providerId.Value;
            }

            // The server language code is converted to TVDB's language code before the
            // translations are looked up.
            var tvdbLanguage = EntryPoint.Instance.ConvertToTvdbLanguage(language);
            var overviewTranslation = data.translations?.GetOverviewTranslation(tvdbLanguage);
            if (overviewTranslation != null)
            {
                series.Overview = overviewTranslation.overview;
            }
            // The name falls back to the record's default name when no translation exists for the
            // language. The overview has no such fallback and stays unset.
            var nameTranslation = data.translations?.GetNameTranslation(tvdbLanguage);
            if (nameTranslation == null)
            {
                series.Name = data.name;
            }
            else
            {
                series.Name = nameTranslation.name;
            }

            series.SetGenres(data.genres.Select(i => i.name));
            series.SetStudios(data.companies.Select(i => i.name));

            if (data.contentRatings != null)
            {
                // TvdbEpisodeProvider picks the rating entry for the requested country. Only its
                // name is stored as OfficialRating.
                var usRating = TvdbEpisodeProvider.Current.GetContentRating(data.contentRatings, country);
                if (usRating != null)
                {
                    series.OfficialRating = usRating.name;
                }
            }

            // People are cleared before characters are added, so the cast reflects only this
            // fetch.
            metadataResult.ResetPeople();

            if (data.characters != null)
            {
                var people = GetPersonInfos(data.characters);
                foreach (var person in people)
                {
                    metadataResult.AddPerson(person);
                }
            }
        }

        /// <summary>
        /// True only when the dictionary has a "Tvdb" entry that is not null, empty or whitespace.
        /// For example { "Tvdb": "  " } gives false and { "Tvdb": "81189" } gives true.
        /// </summary>
        internal static bool IsValidSeries(Dictionary<string, string> seriesProviderIds)
        {
            if (seriesProviderIds.TryGetValue(MetadataProviders.Tvdb.ToString(), out string tvdbId) && !string.IsNullOrWhiteSpace(tvdbId))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decides whether an episode air date could belong to a search result, comparing calendar
        /// years only. For example, an episode from 2005 fails against a 2006 premiere, passes
        /// against a 2003 premiere, and fails if the series ended in 2004.
        /// </summary>
        private async Task<bool> AiredWithin(RemoteSearchResult remoteSearchResult, DateTimeOffset episodeAirDate, string language, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            _logger.Debug("Checking AiredWithin for {0}. episodeAirDate: {1}", remoteSearchResult.Name, episodeAirDate.UtcDateTime.ToShortDateString());
            // A cheap check on the search result's own dates comes first, before the full series
            // metadata is loaded.
            if (!remoteSearchResult.PremiereDate.HasValue)
            {
                return false;
            }

            // If the episode aired prior to the start year
            if (episodeAirDate.Year < remoteSearchResult.PremiereDate.Value.Year)
            {
                return false;
            }

            // The search result's provider ids are passed on, so GetMetadata can fetch by TVDB id
            // instead of searching by name again.
            var seriesInfo = new SeriesInfo
            {
                ProviderIds = remoteSearchResult.ProviderIds,
                MetadataLanguage = language,
                Name = remoteSearchResult.Name,
                Year = remoteSearchResult.ProductionYear,
                PremiereDate = remoteSearchResult.PremiereDate
            };

            var metadata = await GetMetadata(new RemoteMetadataFetchOptions<SeriesInfo>
            {
                SearchInfo = seriesInfo,
                DirectoryService = directoryService

            }, cancellationToken).ConfigureAwait(false);

            // Without full metadata the candidate cannot be confirmed, so it is excluded.
            if (!metadata.HasMetadata)
            {
                return false;
            }

            _logger.Debug("AiredWithin for {0} Item.PremiereDate: {1}, Item.EndDate: {2}",
                seriesInfo.Name,
                metadata.Item.PremiereDate?.UtcDateTime.ToShortDateString(),
                metadata.Item.EndDate?.UtcDateTime.ToShortDateString());

            // The premiere check is repeated against the fetched record, which may differ from the
            // search result. A fetched record with no premiere date excludes the candidate.
            if (metadata.Item.PremiereDate.HasValue)
            {
                // If the episode aired prior to the start year
                if (episodeAirDate.Year < metadata.Item.PremiereDate.Value.Year)
                {
                    return false;
                }
            } else
            {
                return false;
            }

            // End year can be null for tv series.  
            if (metadata.Item.EndDate.HasValue)
            {
                // If the episode aired after the end year
                if (episodeAirDate.Year > metadata.Item.EndDate.Value.Year)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Picks the series cache folder from the first non-empty id, in the order Tvdb, Imdb,
        /// Zap2It; the raw id value is the folder name. Returns null when none of the three is
        /// present.
        /// </summary>
        internal static string GetSeriesDataPath(IApplicationPaths appPaths, Dictionary<string, string> seriesProviderIds)
        {
            // Try paths in order of preference
            if (seriesProviderIds.TryGetValue(MetadataProviders.Tvdb.ToString(), out string tvdbId) && !string.IsNullOrEmpty(tvdbId))
            {
                return Path.Combine(GetSeriesDataPath(appPaths), tvdbId);
            }
            if (seriesProviderIds.TryGetValue(MetadataProviders.Imdb.ToString(), out string srindex) && !string.IsNullOrEmpty(srindex))
            {
                return Path.Combine(GetSeriesDataPath(appPaths), srindex);
            }
            if (seriesProviderIds.TryGetValue(MetadataProviders.Zap2It.ToString(), out string zap2It) && !string.IsNullOrEmpty(zap2It))
            {
                return Path.Combine(GetSeriesDataPath(appPaths), zap2It);
            }

            return null;
        }

        /// <summary>
        /// Root of all cached TVDB data, &lt;CachePath&gt;/tvdb. The other path helpers build on
        /// it.
        /// </summary>
        internal static string GetSeriesDataPath(IApplicationPaths appPaths)
        {
            var dataPath = Path.Combine(appPaths.CachePath, "tvdb");

            return dataPath;
        }

        /// <summary>
        /// Exposes the plugin's static name for code that needs it without an instance.
        /// </summary>
        public static string ProviderName => Plugin.StaticName;

        /// <summary>
        /// Order 0 is the value reported to the host for ordering among metadata providers.
        /// </summary>
        public int Order => 0;

        /// <summary>
        /// BufferContent is false, so the body is streamed from the returned response rather than
        /// read into memory first.
        /// </summary>
        public Task<HttpResponseInfo> GetImageResponse(string url, CancellationToken cancellationToken)
        {
            return _httpClient.GetResponse(new HttpRequestOptions
            {
                CancellationToken = cancellationToken,
                Url = url,
                BufferContent = false

            });
        }

        /// <summary>
        /// Returns an empty array when the series has no TVDB id or its episode list is missing or
        /// empty. Otherwise each untranslated episode becomes one result.
        /// </summary>
        public async Task<RemoteSearchResult[]> GetAllEpisodes(SeriesInfo seriesInfo, CancellationToken cancellationToken)
        {
            var tvdbid = seriesInfo.GetProviderId(MetadataProviders.Tvdb);
            if (string.IsNullOrEmpty(tvdbid))
            {
                return Array.Empty<RemoteSearchResult>();
            }

            // The series' display order selects the TVDB season type, so episode and season
            // numbers follow the chosen ordering.
            var seasonType = TvdbEpisodeProvider.GetSeasonType(seriesInfo.DisplayOrder);
            var language = seriesInfo.MetadataLanguage;
            var tvdbLanguage = EntryPoint.Instance.ConvertToTvdbLanguage(language);
            var directoryService = new DirectoryService(_fileSystem);

            // The untranslated fetch defines which episodes exist. The translated fetch below
            // supplies only localized text.
            var nonTranslatedEpisodeData = await TvdbEpisodeProvider.Current.EnsureEpisodesInfo(tvdbid, seasonType, directoryService, cancellationToken).ConfigureAwait(false);
            if ((nonTranslatedEpisodeData?.episodes?.Count ?? 0) == 0)
            {
                return Array.Empty<RemoteSearchResult>();
            }
            EpisodesData translatedEpisodeData =
                await TvdbEpisodeProvider.Current.EnsureEpisodesInfo(tvdbid, seasonType, tvdbLanguage, directoryService, cancellationToken).ConfigureAwait(false);

            return nonTranslatedEpisodeData.episodes.Select(i => ToRemoteSearchResult(i, translatedEpisodeData)).ToArray();
        }

        /// <summary>
        /// Builds one result from an untranslated episode. A translated name or overview found by
        /// episode id replaces the default only when it is non-empty.
        /// </summary>
        protected RemoteSearchResult ToRemoteSearchResult(TvdbEpisode episode, EpisodesData translatedEpisodesData)
        {
            var i = new RemoteSearchResult()
            {
                Name = episode.name,
                SearchProviderName = Name,
                Overview = episode.overview,
                IndexNumber = episode.number,
                ParentIndexNumber = episode.seasonNumber
            };
            var episodeId = episode.id.ToString(CultureInfo.InvariantCulture);
            var translatedEpisode = TvdbEpisodeProvider.FindEpisode(translatedEpisodesData, episodeId);
            if (translatedEpisode != null)
            {
                if (!string.IsNullOrEmpty(translatedEpisode.name))
                {
                    i.Name = translatedEpisode.name;
                }
                if (!string.IsNullOrEmpty(translatedEpisode.overview))
                {
                    i.Overview = translatedEpisode.overview;
                }
            }

            // An unparseable or missing air date leaves both PremiereDate and ProductionYear
            // unset.
            if (DateTimeOffset.TryParse(episode.aired, out DateTimeOffset date))
            {
                i.PremiereDate = date;
                i.ProductionYear = date.Year;
            }

            if (episode.remoteIds != null)
            {
                // Remote ids are merged into the result's provider ids; a duplicate key overwrites
                // the earlier value.
                foreach (var remoteId in episode.remoteIds)
                {
                    var providerId = remoteId.GetProviderId();
                    i.ProviderIds[providerId.Key] = providerId.Value;
                }
            }

            return i;
        }
    }
}
