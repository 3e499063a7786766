/*
 * Looks up episode metadata from TVDB and turns it into an Episode result. GetMetadata calls
 * GetEpisodeData. That method first loads the series' episode list for the chosen season order,
 * with no language, and locates the requested episode by id, season and number, air date or name.
 * It then loads one list per TVDB language and merges name, overview and tags from them. It can
 * also pull the extended episode record. Every episode list and extended record is cached in the
 * IDirectoryService under a string key, so repeated lookups in the same refresh reuse earlier
 * downloads. The static Current instance, set by the constructor, is what GetEpisodeData calls for
 * the per-language fetches.
 */
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Net;
using MediaBrowser.Model.Providers;
using MediaBrowser.Model.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using MediaBrowser.Model.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Tvdb.Common;

namespace Tvdb
{
    // ReSharper disable once ClassNeverInstantiated.Global: Instantiated by D.I.
    public class TvdbEpisodeProvider : TvdbBaseProvider<Episode, EpisodeInfo>, IRemoteMetadataProviderWithOptions<Episode, EpisodeInfo>, IRemoteMetadataProvider<Episode, EpisodeInfo>
    {
        /// <summary>
        /// Set to the most recently constructed instance. GetEpisodeData calls the
        /// language-specific EnsureEpisodesInfo through it rather than through this.
        /// </summary>
        internal static TvdbEpisodeProvider Current;
        private readonly IFileSystem _fileSystem;
        private readonly ILogger _logger;
        private readonly ILocalizationManager _localizationManager;

        /// <summary>
        /// The serializer and HTTP client go to the base provider. Each construction replaces the
        /// static Current.
        /// </summary>
        public TvdbEpisodeProvider(IFileSystem fileSystem, ILocalizationManager localizationManager, IJsonSerializer jsonSerializer, IHttpClient httpClient, ILogger logger)
            : base(jsonSerializer, httpClient)
        {
            _fileSystem = fileSystem;
            _logger = logger;
            _localizationManager = localizationManager;
            Current = this;
        }

        /// <summary>
        /// Runs the full metadata lookup with a new DirectoryService. The result list is never null
        /// and holds at most one entry.
        /// </summary>
        public async Task<IEnumerable<RemoteSearchResult>> GetSearchResults(EpisodeInfo searchInfo, CancellationToken cancellationToken)
        {
            var metadataResult = await GetMetadata(new RemoteMetadataFetchOptions<EpisodeInfo>
            {
                SearchInfo = searchInfo,
                DirectoryService = new DirectoryService(_fileSystem)

            }, cancellationToken).ConfigureAwait(false);

            // HasMetadata is true only when GetMetadata matched an episode.
            if (metadataResult.HasMetadata)
            {
                return new List<RemoteSearchResult>
                {
                    metadataResult.ToRemoteSearchResult(Name)
                };
            }

            return new List<RemoteSearchResult>();
        }

        /// <summary>
        /// Asks GetEpisodeData for the matched episode, with fillExtendedInfo true, and copies its
        /// fields onto a new Episode. The per-language lists in the tuple's second item are not
        /// used here.
        /// </summary>
        public async Task<MetadataResult<Episode>> GetMetadata(RemoteMetadataFetchOptions<EpisodeInfo> options, CancellationToken cancellationToken)
        {
            var result = new MetadataResult<Episode>();

            var searchInfo = options.SearchInfo;

            var episodes = await GetEpisodeData(searchInfo, true, options.DirectoryService, cancellationToken).ConfigureAwait(false);

            var episodeInfo = episodes.Item1;

            // With no match, the returned result keeps HasMetadata false and Item null.
            if (episodeInfo == null)
            {
                return result;
            }

            // QueriedById is set for every match, whether the episode was found by id, by number,
            // by date or by name.
            result.QueriedById = true;
            result.Item = new Episode();
            result.HasMetadata = true;

            var item = result.Item;

            // PremiereDate and ProductionYear are left unset when the aired string does not parse.
            if (TryParseAirDate(episodeInfo.aired, out var date))
            {
                item.PremiereDate = date;
                item.ProductionYear = date.Year;
            }

            // Runtime is in minutes, and zero or negative values are ignored. For example, 45
            // minutes gives 45 × 60 × 10,000,000 = 27,000,000,000 ticks.
            if (episodeInfo.runtime.HasValue)
            {
                if (episodeInfo.runtime.Value > 0)
                {
                    item.RunTimeTicks = TimeSpan.FromMinutes(episodeInfo.runtime.Value).Ticks;
                }
            }

            var episodeId = episodeInfo.id;

            // Invariant formatting keeps the stored id free of culture-specific digit grouping, so
            // it matches the string comparisons in FindEpisode.
            item.SetProviderId(MetadataProviders.Tvdb, episodeId.ToString(CultureInfo.InvariantCulture));

            item.Overview = episodeInfo.overview;
            item.Name = episodeInfo.name;

            var episodeNumber = episodeInfo.number;
            var seasonNumber = episodeInfo.seasonNumber;

            item.IndexNumber = episodeNumber;
            item.ParentIndexNumber = seasonNumber;

            // Each remote id is copied by its provider key. A later entry with the same key
            // overwrites an earlier one, including the Tvdb id set just above if a pair maps to
            // that key.
            if (episodeInfo.remoteIds != null)
            {
                foreach (var id in episodeInfo.remoteIds)
                {
                    var pair = id.GetProviderId();

                    item.ProviderIds[pair.Key] = pair.Value;
                }
            }

            // Only season 0 episodes are considered for airs-before and airs-after placement, and
            // only when a tag option marks them as a story special.
            if (seasonNumber == 0)
            {
                // Season 0 doesn't conform to standard specials guidelines and uses the "negative" numbering scheme
                var specials = new LegacySpecialEpisodeNumbers
                {
                    AirsAfterSeasonNumber = episodeInfo.airsAfterSeason,
                    AirsBeforeEpisodeNumber = episodeInfo.airsBeforeEpisode,
                    AirsBeforeSeasonNumber = episodeInfo.airsBeforeSeason
                };

                // Every tag before the first match is logged at Info level. The loop stops at the
                // first tag that matches either name/value pair, compared case-insensitively.
                var isSpecialSeasonEpisode = false;

                if (episodeInfo.tagOptions != null)
                {
                    foreach (var tag in episodeInfo.tagOptions)
                    {
                        _logger.Info("episode tag option {0}:{1}", tag.tagName, tag.name);

                        if (string.Equals(tag.tagName, "Special is Critical to Show's Story", StringComparison.OrdinalIgnoreCase) &&
                            string.Equals(tag.name, "Yes", StringComparison.OrdinalIgnoreCase))
                        {
                            isSpecialSeasonEpisode = true;
                            break;
                        }
                        else if (string.Equals(tag.tagName, "Special Category", StringComparison.OrdinalIgnoreCase) &&
                            string.Equals(tag.name, "Episodic Special", StringComparison.OrdinalIgnoreCase))
                        {
                            isSpecialSeasonEpisode = true;
                            break;
                        }
                    }
                }

                if (isSpecialSeasonEpisode)
                {
                    // ImportSpecialEpisodeNumbers is only called when at least one of the three
                    // placement values is present.
                    if (specials.AirsAfterSeasonNumber.HasValue || specials.AirsBeforeEpisodeNumber.HasValue || specials.AirsBeforeSeasonNumber.HasValue)
                    {
                        item.ImportSpecialEpisodeNumbers(new SpecialEpisodeNumbers(), specials);
                    }
                }
            }

            // People are cleared first, so the result holds only the characters from this episode.
            result.ResetPeople();

            if (episodeInfo.characters != null)
            {
                // Uses the static GetPersonInfos of the Series-typed base provider and passes this
                // episode's numeric id.
                foreach (var person in TvdbBaseProvider<Series, SeriesInfo>.GetPersonInfos(episodeInfo.characters, episodeId, false))
                {
                    result.AddPerson(person);
                }
            }

            return result;
        }

        /// <summary>
        /// Convenience overload that builds the same fetch options as GetSearchResults.
        /// </summary>
        public Task<MetadataResult<Episode>> GetMetadata(EpisodeInfo searchInfo, CancellationToken cancellationToken)
        {
            return GetMetadata(new RemoteMetadataFetchOptions<EpisodeInfo>
            {
                SearchInfo = searchInfo,
                DirectoryService = new DirectoryService(_fileSystem)

            }, cancellationToken);
        }

        /// <summary>
        /// With zero or one rating, FirstOrDefault returns it, or null for an empty list. Otherwise
        /// the first rating whose country string FindCountryInfo resolves to a region whose
        /// two-letter name equals preferredCountry wins, ignoring case. For example, with
        /// preferredCountry "GB", a rating resolving to region GB is picked even if it is second.
        /// With no such rating, the first in the list is returned.
        /// </summary>
        internal TvdbContentRating GetContentRating(List<TvdbContentRating> ratings, string preferredCountry)
        {
            if (ratings.Count < 2)
            {
                return ratings.FirstOrDefault();
            }

            foreach (var rating in ratings)
            {
                var ratingCountry = _localizationManager.FindCountryInfo(rating.country.AsSpan());

                if (ratingCountry != null && string.Equals(preferredCountry, ratingCountry.TwoLetterISORegionName, StringComparison.OrdinalIgnoreCase))
                {
                    return rating;
                }
            }

            return ratings.FirstOrDefault();
        }

        /// <summary>
        /// Looks for the episode in the already-fetched series list. For any order other than
        /// official, it then falls back to the season record from TvdbSeasonProvider.Current,
        /// searched with the same FindEpisode rules. The season number always comes from
        /// ParentIndexNumber.
        /// </summary>
        private async Task<TvdbEpisode> GetEpisode(EpisodeInfo searchInfo, string seasonType, EpisodesData episodesData, TimeSpan cacheTime, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            var seriesTvdbId = searchInfo.SeriesProviderIds[MetadataProviders.Tvdb.ToString()];
            var seasonNumber = searchInfo.ParentIndexNumber;

            // A null list means the fetch found nothing, for example a 404 on the first page.
            if (episodesData == null)
            {
                return null;
            }

            var episode = FindEpisode(episodesData, searchInfo, seasonNumber);

            if (episode != null)
            {
                return episode;
            }

            // For the default official order, the series list is the only source tried.
            if (string.Equals(seasonType, "official", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            var seasonProvider = TvdbSeasonProvider.Current;

            var seasonLookup = new SeasonInfo
            {
                IndexNumber = searchInfo.ParentIndexNumber,
                SeriesProviderIds = new MediaBrowser.Model.Entities.ProviderIdDictionary(searchInfo.SeriesProviderIds)
            };

            // The season lookup copies the series provider ids, so the season provider can
            // identify the series.
            var season = await seasonProvider.GetTvdbSeason(seasonLookup, directoryService, cancellationToken).ConfigureAwait(false);

            if (season != null)
            {
                // The season's episodes are wrapped in an EpisodesData so the same matching
                // cascade applies. A null list becomes empty.
                episode = FindEpisode(new EpisodesData
                {
                    episodes = season.episodes ?? new List<TvdbEpisode>()

                }, searchInfo, seasonNumber);

                if (episode != null)
                {
                    return episode;
                }
            }

            return null;
        }

        /// <summary>
        /// Merges the extended episode record into data. The three airs placement fields and the
        /// characters are always overwritten. Tag options, content ratings and remote ids are only
        /// filled when still null. Name and overview are only filled from translations when empty.
        /// Throws if the extended response is not successful.
        /// </summary>
        private async Task AddExtendedInfo(TvdbEpisode data, string[] tvdbLanguages, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            var extended = await GetExtendedEpisodeInfo(data, tvdbLanguages, directoryService, cancellationToken).ConfigureAwait(false);
            extended.ThrowIfNotSuccessful();

            var episode = extended.data;

            data.airsAfterSeason = episode.airsAfterSeason;
            data.airsBeforeEpisode = episode.airsBeforeEpisode;
            data.airsBeforeSeason = episode.airsBeforeSeason;

            data.airsBeforeSeason = episode.airsBeforeSeason;

            // The null-coalescing keeps values already merged from the per-language lists in
            // GetEpisodeData.
            data.tagOptions = data.tagOptions ?? episode.tagOptions;
            data.contentRatings = data.contentRatings ?? episode.contentRatings;
            data.remoteIds = data.remoteIds ?? episode.remoteIds;

            data.characters = episode.characters;

            if (string.IsNullOrEmpty(data.name))
            {
                // When there are no translations, or none is picked for the given languages, the
                // name stays null.
                data.name = episode.translations?.GetNameTranslation(tvdbLanguages, true)?.name;
            }
            if (string.IsNullOrEmpty(data.overview))
            {
                data.overview = episode.translations?.GetOverviewTranslation(tvdbLanguages, true)?.overview;
            }
        }

        /// <summary>
        /// Returns the extended record from the directory cache, or fetches and stores it. The key
        /// holds only the episode id, for example 12345 gives "extendedepisode_12345". The same
        /// cached response therefore serves every language list.
        /// </summary>
        private async Task<ExtendedEpisodeInfoResponse> GetExtendedEpisodeInfo(TvdbEpisode data, string[] tvdbLanguages, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            var id = data.id;

            var key = "extendedepisode_" + id.ToString(CultureInfo.InvariantCulture);

            if (!directoryService.TryGetFromCache(key, out ExtendedEpisodeInfoResponse result))
            {
                if (result == null)
                {
                    result = await FetchExtendedEpisodeInfo(data, tvdbLanguages, directoryService, cancellationToken).ConfigureAwait(false);
                }

                directoryService.AddOrUpdateCache(key, result);
            }

            return result;
        }

        private async Task<ExtendedEpisodeInfoResponse> FetchExtendedEpisodeInfo(TvdbEpisode data, string[] tvdbLanguages, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            // Requests the extended record with translations included, so AddExtendedInfo can fill
            // a missing name or overview.
            var url = EntryPoint.BaseUrl + "/episodes/" + data.id.ToString(CultureInfo.InvariantCulture) + "/extended?meta=translations";

            // The HTTP layer also caches the response unconditionally for
            // MetadataRefreshCacheTime, separately from the directory-service cache.
            using (var response = await EntryPoint.Instance.GetResponse(new HttpRequestOptions
            {
                Url = url,
                CancellationToken = cancellationToken,
                CacheMode = CacheMode.Unconditional,
                CacheLength = EntryPoint.MetadataRefreshCacheTime

            }, "GET").ConfigureAwait(false))
            using (var stream = response.Content)
            {
                var result = await JsonSerializer.DeserializeFromStreamAsync<ExtendedEpisodeInfoResponse>(stream).ConfigureAwait(false);
                // There is no 404 handling here, unlike FetchEpisodes. An HttpException or an
                // unsuccessful response propagates to AddExtendedInfo's caller.
                result.ThrowIfNotSuccessful();
                return result;
            }
        }

        /// <summary>
        /// Returns the merged episode plus the per-language episode lists. Both are null when the
        /// series is not valid, when no identifying field (number, date, Tvdb id or name) is
        /// present, when a custom order from another provider is selected, or when no episode
        /// matches. When fillExtendedInfo is false, the extended record is never fetched.
        /// </summary>
        public async Task<Tuple<TvdbEpisode, List<EpisodesData>>> GetEpisodeData(EpisodeInfo searchInfo, bool fillExtendedInfo, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            if (TvdbSeriesProvider.IsValidSeries(searchInfo.SeriesProviderIds) &&
                (searchInfo.IndexNumber.HasValue || searchInfo.PremiereDate.HasValue || searchInfo.HasProviderId(MetadataProviders.Tvdb) || !string.IsNullOrEmpty(searchInfo.Name)))
            {
                // This is true only when the order's provider key is non-empty, differs from the
                // base provider's StaticKey ignoring case, and the order has a non-empty id.
                var hasCustomOrderFromOtherProvider = !string.IsNullOrEmpty(searchInfo.SeriesOrderInfo?.ProviderKey) &&
                    !string.Equals(TvdbBaseProvider<Series, SeriesInfo>.StaticKey, searchInfo.SeriesOrderInfo.ProviderKey, StringComparison.OrdinalIgnoreCase) &&
                    !string.IsNullOrEmpty(searchInfo.SeriesOrderInfo?.Id);

                if (hasCustomOrderFromOtherProvider)
                {
                    _logger.Debug("No metadata match found due to custom order selected from another provider: {0} {1}", searchInfo.SeriesOrderInfo.ProviderKey, searchInfo.SeriesOrderInfo.Id);
                    return new Tuple<TvdbEpisode, List<EpisodesData>>(null, null);
                }

                var seriesTvdbId = searchInfo.SeriesProviderIds[MetadataProviders.Tvdb.ToString()];
                // The season type becomes both a URL segment and part of the cache keys. For
                // example, a "…_dvd" order id selects "dvd".
                var seasonType = GetSeasonType(searchInfo.SeriesOrderInfo);
                var cacheTime = EntryPoint.MetadataRefreshCacheTime;
                // This language-less list is used only to locate the episode and learn its id.
                // Name, overview and tags come from the language lists below.
                var episodes = await EnsureEpisodesInfo(seriesTvdbId, seasonType, cacheTime, directoryService, cancellationToken).ConfigureAwait(false);

                var episodeInfo = await GetEpisode(searchInfo, seasonType, episodes, cacheTime, directoryService, cancellationToken).ConfigureAwait(false);

                if (episodeInfo == null)
                {
                    return new Tuple<TvdbEpisode, List<EpisodesData>>(null, null);
                }

                var episodeId = episodeInfo.id.ToString(CultureInfo.InvariantCulture);

                // The language lists are searched in this order, and the first list containing the
                // episode id supplies the base record. The order of this array decides priority.
                var languages = EntryPoint.Instance.ConvertToTvdbLanguages(searchInfo);

                var episodeList = new List<EpisodesData>();

                foreach (var lang in languages)
                {
                    // Lists that come back null, such as a 404 for a language, are skipped.
                    var episodeData = await Current.EnsureEpisodesInfo(seriesTvdbId, seasonType, lang, cacheTime, directoryService, cancellationToken).ConfigureAwait(false);

                    if (episodeData != null)
                    {
                        episodeList.Add(episodeData);
                    }
                }

                TvdbEpisode episodeResult = null;
                foreach (var data in episodeList)
                {
                    // The match is by id string, so the numbering used in the first search does
                    // not need to agree across languages.
                    episodeResult = FindEpisode(data, episodeId);
                    if (episodeResult != null)
                    {
                        episodeResult = new TvdbEpisode(episodeResult);
                        break;
                    }
                }

                var needExtended = false;

                // When no language list has the episode, the record from the language-less list is
                // used instead, and the extended fetch is forced.
                if (episodeResult == null)
                {
                    if (episodeInfo != null)
                    {
                        episodeResult = new TvdbEpisode(episodeInfo);
                    }
                    needExtended = true;
                }

                // The characters needed for people only come from the language-less record or from
                // the extended fetch. An empty or null list therefore triggers the extended fetch.
                if (episodeInfo.characters == null || episodeInfo.characters.Count == 0)
                {
                    needExtended = true;
                }

                if (episodeResult == null)
                {
                    return new Tuple<TvdbEpisode, List<EpisodesData>>(episodeResult, episodeList);
                }

                // A missing name is filled from the first language list, in language order, that
                // has a non-empty one. If none has one, the language-less record's name is used.
                if (string.IsNullOrEmpty(episodeResult.name))
                {
                    foreach (var data in episodeList)
                    {
                        var single = FindEpisode(data, episodeId);

                        if (!string.IsNullOrEmpty(single?.name))
                        {
                            episodeResult.name = single.name;
                            break;
                        }
                    }
                }

                if (string.IsNullOrEmpty(episodeResult.name))
                {
                    episodeResult.name = episodeInfo.name;
                }

                // The overview is filled with the same fallback order as the name.
                if (string.IsNullOrEmpty(episodeResult.overview))
                {
                    foreach (var data in episodeList)
                    {
                        var single = FindEpisode(data, episodeId);

                        if (!string.IsNullOrEmpty(single?.overview))
                        {
                            episodeResult.overview = single.overview;
                            break;
                        }
                    }
                }

                if (string.IsNullOrEmpty(episodeResult.overview))
                {
                    episodeResult.overview = episodeInfo.overview;
                }

                // Tag options from the language-less record fill in when the language record has
                // none. GetMetadata needs them for season 0 specials.
                if (episodeResult.tagOptions == null)
                {
                    episodeResult.tagOptions = episodeInfo.tagOptions;
                }

                // A season 0 episode still without tags needs the extended record, which may
                // provide the tags that mark it as a story special.
                if (episodeResult.seasonNumber == 0 && episodeResult.tagOptions == null)
                {
                    needExtended = true;
                }

                if (needExtended && fillExtendedInfo)
                {
                    await AddExtendedInfo(episodeResult, languages, directoryService, cancellationToken).ConfigureAwait(false);
                }

                // The episode list is always non-null at this point, because it was created above.
                return new Tuple<TvdbEpisode, List<EpisodesData>>(episodeResult, episodeList ?? new List<EpisodesData>());
            }

            _logger.Debug("No series identity found for {0}", searchInfo.Name);
            return new Tuple<TvdbEpisode, List<EpisodesData>>(null, null);
        }

        /// <summary>
        /// The matching cascade tries each rule in order and returns the first hit. First comes the
        /// Tvdb episode id, then season plus episode number, then the premiere date's calendar day,
        /// and finally the name. An id match wins even if its numbers disagree with the search.
        /// </summary>
        private TvdbEpisode FindEpisode(EpisodesData data, EpisodeInfo searchInfo, int? seasonNumber)
        {
            var episodeNumber = searchInfo.IndexNumber;
            var episodeId = searchInfo.GetProviderId(MetadataProviders.Tvdb);
            if (!string.IsNullOrEmpty(episodeId))
            {
                var episode = FindEpisode(data, episodeId);
                if (episode != null)
                {
                    return episode;
                }
            }
            if (episodeNumber.HasValue && seasonNumber.HasValue)
            {
                if (data.episodes != null)
                {
                    episodeNumber = searchInfo.IndexNumber;
                    var episodeNum = episodeNumber.Value;
                    var season = seasonNumber.Value;
                    foreach (var episode in data.episodes)
                    {
                        if (episode.number == episodeNum && episode.seasonNumber == season)
                        {
                            return episode;
                        }
                    }
                }
            }

            // Only the date part is compared, and the first episode in list order that aired that
            // day is returned. Two episodes on the same day resolve to the earlier listed one.
            if (searchInfo.PremiereDate.HasValue && data.episodes != null)
            {
                var premiereDate = searchInfo.PremiereDate.Value.Date;

                foreach (var episode in data.episodes)
                {
                    if (TryParseAirDate(episode.aired, out var formattedDate)
                        && premiereDate == formattedDate.Date)
                    {
                        return episode;
                    }
                }
            }

            // Name matching is only attempted when no episode number is known. It requires exactly
            // one candidate. For example, a search name "Pilot Part 2" would contain both "Pilot"
            // and "Pilot Part 2", so nothing is returned.
            if (!string.IsNullOrEmpty(searchInfo.Name) && data.episodes != null)
            {
                episodeNumber = searchInfo.IndexNumber;
                if (!episodeNumber.HasValue)
                {
                    var compareName = searchInfo.Name.AsComparableName();

                    var episodeList = data.episodes
                        .Where(e => seasonNumber.HasValue ? seasonNumber.Value == e.seasonNumber : e.seasonNumber != 0)
                        .Where(e => e.name?.Length > 3)
                        .Where(e => compareName.Contains(e.name.AsComparableName(), StringComparison.OrdinalIgnoreCase))
                        .ToList();

                    if (episodeList.Count == 1)
                    {
                        return episodeList.First();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Compares the id as an invariant-culture string, ordinal and case-insensitive, and
        /// returns the first match. A null or empty id, null data or a null episode list gives
        /// null.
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

        public const string DefaultOrder = "official";
        /// <summary>
        /// Derives the TVDB season type from the order id. Everything up to and including the first
        /// underscore is dropped. "Aired" (case-sensitive) or an empty remainder maps to official.
        /// "dvd" and "absolute" are normalised to lower case. Anything else is returned as-is.
        /// Examples: null gives "official", "tvdb_dvd" gives "dvd", "x_Aired" gives "official", "_"
        /// gives "official", and "aired" stays "aired".
        /// </summary>
        internal static string GetSeasonType(SeriesOrderInfo orderInfo)
        {
            var result = orderInfo?.Id;

            if (string.IsNullOrEmpty(result))
            {
                return DefaultOrder;
            }

            var delimeter = result.IndexOf('_');
            if (delimeter != -1)
            {
                result = result.Substring(delimeter + 1);
            }

            if (string.IsNullOrEmpty(result) || string.Equals(result, "Aired", StringComparison.Ordinal))
            {
                return DefaultOrder;
            }
            if (string.Equals(result, "dvd", StringComparison.OrdinalIgnoreCase))
            {
                return "dvd";
            }

            if (string.Equals(result, "absolute", StringComparison.OrdinalIgnoreCase))
            {
                return "absolute";
            }

            // It's probably an alternative language order
            return result;
        }

        /// <summary>
        /// Loads the language-less list for a series and season type, with an empty id throwing
        /// ArgumentNullException. The key for id 81189 and "official" is
        /// "tvdb-seasonepisodes-81189-official". A null fetch result is also passed to
        /// AddOrUpdateCache.
        /// </summary>
        internal async Task<EpisodesData> EnsureEpisodesInfo(string id, string seasonType, TimeSpan cacheTime, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException(nameof(id));
            }

            var cacheKey = "tvdb-seasonepisodes-" + id + "-" + seasonType;
            if (!directoryService.TryGetFromCache(cacheKey, out EpisodesData cachedResult))
            {
                cachedResult = await FetchMainResult(id, seasonType, cancellationToken).ConfigureAwait(false);

                directoryService.AddOrUpdateCache(cacheKey, cachedResult);
            }

            return cachedResult;
        }

        /// <summary>
        /// Same as the language-less overload, but with the language appended to both the cache key
        /// and the URL. For example, "tvdb-seasonepisodes-81189-official-eng" caches separately
        /// from the language-less list.
        /// </summary>
        internal async Task<EpisodesData> EnsureEpisodesInfo(string id, string seasonType, string language, TimeSpan cacheTime, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException(nameof(id));
            }

            var cacheKey = "tvdb-seasonepisodes-" + id + "-" + seasonType + "-" + language;
            if (!directoryService.TryGetFromCache(cacheKey, out EpisodesData cachedResult))
            {
                cachedResult = await FetchMainResult(id, seasonType, language, cancellationToken).ConfigureAwait(false);

                directoryService.AddOrUpdateCache(cacheKey, cachedResult);
            }

            return cachedResult;
        }

        /// <summary>
        /// Fetches one page by appending "?page=N" to the URL. Cancellation is checked before the
        /// request. A 404 returns null, which ends paging, while other HTTP errors are rethrown.
        /// </summary>
        private async Task<EpisodesResponse> FetchEpisodes(string url, int page, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                url = url + "?page=" + page.ToString(CultureInfo.InvariantCulture);

                using (var response = await EntryPoint.Instance.GetResponse(new HttpRequestOptions
                {
                    Url = url,
                    CancellationToken = cancellationToken,
                    CacheMode = CacheMode.Unconditional,
                    CacheLength = EntryPoint.MetadataRefreshCacheTime

                }, "GET").ConfigureAwait(false))
                using (var stream = response.Content)
                {
                    var result = await JsonSerializer.DeserializeFromStreamAsync<EpisodesResponse>(stream).ConfigureAwait(false);
                    result.ThrowIfNotSuccessful();
                    return result;
                }
            }
            catch (HttpException ex)
            {
                if (ex.StatusCode.HasValue)
                {
                    if (ex.StatusCode.Value == System.Net.HttpStatusCode.NotFound)
                    {
                        return null;
                    }
                }

                throw;
            }
        }

        /// <summary>
        /// Pages start at 0, and later pages are appended to the first page's episode list. Paging
        /// stops on a null page, an empty page, a page shorter than links.page_size, or after page
        /// 99 (100 requests). For example, with page_size 500 and pages of 500, 500 and 120, there
        /// are three requests and 1120 episodes. Returns null if even the first page is null.
        /// </summary>
        private async Task<EpisodesData> FetchEpisodesWithAllPages(string url, CancellationToken cancellationToken)
        {
            var page = 0;

            EpisodesResponse totalResult = null;

            do
            {
                EpisodesResponse current = await FetchEpisodes(url, page, cancellationToken).ConfigureAwait(false);

                if (current == null)
                {
                    break;
                }

                if (totalResult == null)
                {
                    totalResult = current;
                }
                else
                {
                    totalResult.data.episodes.AddRange(current.data.episodes);
                }

                if (current.data.episodes.Count == 0)
                {
                    break;
                }

                if (current.data.episodes.Count < current.links.page_size)
                {
                    break;
                }

                page++;
            }
            while (page < 100);

            return totalResult?.data;
        }

        /// <summary>
        /// Per-language episode list at /series/{id}/episodes/{seasonType}/{language}. A 404
        /// HttpException yields null, and any other HttpException is rethrown.
        /// </summary>
        private async Task<EpisodesData> FetchMainResult(string seriesId, string seasonType, string tvdbLanguage, CancellationToken cancellationToken)
        {
            try
            {
                var url = EntryPoint.BaseUrl + "/series/" + seriesId + "/episodes/" + seasonType + "/" + tvdbLanguage;

                return await FetchEpisodesWithAllPages(url, cancellationToken).ConfigureAwait(false);
            }
            catch (HttpException ex)
            {
                if (ex.StatusCode.HasValue)
                {
                    if (ex.StatusCode.Value == System.Net.HttpStatusCode.NotFound)
                    {
                        return null;
                    }
                }

                throw;
            }
        }

        /// <summary>
        /// Language-less episode list at /series/{id}/episodes/{seasonType}, with the same
        /// 404-to-null handling.
        /// </summary>
        private async Task<EpisodesData> FetchMainResult(string seriesId, string seasonType, CancellationToken cancellationToken)
        {
            try
            {
                var url = EntryPoint.BaseUrl + "/series/" + seriesId + "/episodes/" + seasonType;

                return await FetchEpisodesWithAllPages(url, cancellationToken).ConfigureAwait(false);
            }
            catch (HttpException ex)
            {
                if (ex.StatusCode.HasValue)
                {
                    if (ex.StatusCode.Value == System.Net.HttpStatusCode.NotFound)
                    {
                        return null;
                    }
                }

                throw;
            }
        }

        /// <summary>
        /// Fixed order value of 0 reported to the host.
        /// </summary>
        public int Order => 0;
    }
}
