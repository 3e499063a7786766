/*
 * Searches the metadata service and converts its answers into server types. FindItem reads the raw
 * hits from the refresh's directory-service cache or calls Search, which goes through
 * EntryPoint.GetResponse with HTTP caching. It then maps each hit to a RemoteSearchResult and
 * passes the list through FilterSearchResults, which subclasses may override. The static helpers
 * turn roles into people, parse dates and choose trailers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Net;
using MediaBrowser.Model.Providers;
using MediaBrowser.Model.Serialization;

namespace Tvdb
{
    /// <summary>
    /// What the metadata providers share: the search by name, the cast, air dates and trailers.
    /// </summary>
    public abstract class TvdbBaseProvider<TItem, TLookup>
        where TItem : BaseItem
        where TLookup : ItemLookupInfo
    {
        /// <summary>
        /// Set only by the two-argument constructor and used only by GetImageResponse.
        /// </summary>
        private readonly IHttpClient _httpClient;

        protected TvdbBaseProvider(IJsonSerializer jsonSerializer)
        {
            JsonSerializer = jsonSerializer;
        }

        protected TvdbBaseProvider(IJsonSerializer jsonSerializer, IHttpClient httpClient)
            : this(jsonSerializer)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// The provider key of the ids and episode orders that come from this service.
        /// </summary>
        public static string StaticKey => MetadataProviders.Tvdb.ToString();

        protected IJsonSerializer JsonSerializer { get; }

        public string Name => Plugin.StaticName;

        /// <summary>
        /// Items of the type ("series" or "movie") whose name holds the lookup's name, as the service lists them; kept
        /// for the refresh.
        /// </summary>
        protected async Task<List<RemoteSearchResult>> FindItem(TLookup lookup, string type, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            // A blank name returns an empty list without touching the cache or the service.
            if (string.IsNullOrWhiteSpace(lookup.Name))
            {
                return new List<RemoteSearchResult>();
            }

            // Uses the name exactly as given, so "Lost" and "lost" are cached under separate keys.
            var cacheKey = "tvdb-search-" + type + "-" + lookup.Name;

            // The raw hits are cached, so each call maps them again and filters them against its
            // own lookup.
            if (!directoryService.TryGetFromCache(cacheKey, out List<TvdbSearchResult> hits))
            {
                hits = await Search(lookup.Name, type, cancellationToken).ConfigureAwait(false);
                // An empty result is cached as well, so a name with no matches is not searched
                // again through this cache.
                directoryService.AddOrUpdateCache(cacheKey, hits);
            }

            var results = hits.Select(ToRemoteSearchResult).ToList();

            return await FilterSearchResults(results, lookup, true, directoryService, cancellationToken).ConfigureAwait(false);
        }

        private async Task<List<TvdbSearchResult>> Search(string name, string type, CancellationToken cancellationToken)
        {
            // Only the name is escaped; the type is appended as given.
            var url = EntryPoint.BaseUrl + "/search?query=" + Uri.EscapeDataString(name) + "&type=" + type;

            try
            {
                // The response may be served from the HTTP client's cache for
                // MetadataRefreshCacheTime (24 hours).
                using (var response = await EntryPoint.Instance.GetResponse(new HttpRequestOptions
                {
                    Url = url,
                    CancellationToken = cancellationToken,
                    CacheMode = CacheMode.Unconditional,
                    CacheLength = EntryPoint.MetadataRefreshCacheTime

                }, "GET").ConfigureAwait(false))
                using (var json = response.Content)
                {
                    var result = await JsonSerializer.DeserializeFromStreamAsync<TvdbResponse<List<TvdbSearchResult>>>(json).ConfigureAwait(false);
                    result.ThrowIfNotSuccessful();
                    // A reply without data counts as no matches.
                    return result.data ?? new List<TvdbSearchResult>();
                }
            }
            catch (HttpException ex) when (ex.StatusCode == HttpStatusCode.NotFound)
            {
                return new List<TvdbSearchResult>();
            }
        }

        private RemoteSearchResult ToRemoteSearchResult(TvdbSearchResult hit)
        {
            var result = new RemoteSearchResult
            {
                Name = hit.name,
                Overview = hit.overview,
                SearchProviderName = Name
            };

            result.SetProviderId(MetadataProviders.Tvdb, hit.id);

            // A missing or unparsable date leaves both PremiereDate and ProductionYear unset;
            // "2010-01-31" gives 2010.
            if (TryParseAirDate(hit.firstAired, out var firstAired))
            {
                result.PremiereDate = firstAired;
                result.ProductionYear = firstAired.Year;
            }

            return result;
        }

        /// <summary>
        /// FindItem always passes true for foundByName.
        /// </summary>
        protected virtual Task<List<RemoteSearchResult>> FilterSearchResults(List<RemoteSearchResult> results, TLookup searchInfo, bool foundByName, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            return Task.FromResult(results);
        }

        protected IEnumerable<PersonInfo> GetPersonInfos(List<TvdbCharacter> characters)
        {
            // Passes no episode and includes series roles, so every role is kept.
            return GetPersonInfos(characters, null, true);
        }

        /// <summary>
        /// The people of the roles in the episode (all roles for none); roles of the whole series only with
        /// includeSeriesRoles. Roles of a kind that the server has no person type for are left out.
        /// </summary>
        public static IEnumerable<PersonInfo> GetPersonInfos(List<TvdbCharacter> characters, int? episodeId, bool includeSeriesRoles)
        {
            // Roles without a sort number go last; OrderBy is stable, so equal numbers keep the
            // service's order.
            foreach (var character in characters.OrderBy(i => i.sort ?? int.MaxValue))
            {
                // For example, a role of episode 5 is skipped when episode 7 is asked for and kept
                // when no episode is given; a role with no episode is kept only with
                // includeSeriesRoles.
                if (character.episodeId.HasValue ? episodeId.HasValue && character.episodeId != episodeId : !includeSeriesRoles)
                {
                    continue;
                }

                // Spaces are removed and case is ignored, so "Guest Star" parses as GuestStar.
                if (string.IsNullOrWhiteSpace(character.personName) || !Enum.TryParse((character.peopleType ?? string.Empty).Replace(" ", string.Empty), true, out PersonType type))
                {
                    continue;
                }

                var person = new PersonInfo
                {
                    Name = character.personName.Trim(),
                    Role = type == PersonType.Actor || type == PersonType.GuestStar ? character.name : null,
                    Type = type,
                    SortOrder = character.sort,
                    ImageUrl = character.personImgURL
                };

                if (character.peopleId.HasValue)
                {
                    person.SetProviderId(MetadataProviders.Tvdb, character.peopleId.Value.ToString(CultureInfo.InvariantCulture));
                }

                yield return person;
            }
        }

        /// <summary>
        /// A date of the service ("2010-01-31") as midnight UTC.
        /// </summary>
        public static bool TryParseAirDate(string value, out DateTimeOffset date)
        {
            // A date without an offset is taken as UTC, and one with an offset is converted to
            // UTC; null or empty gives false.
            return DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out date);
        }

        /// <summary>
        /// The trailers in the language, or all of them when none is in it.
        /// </summary>
        protected MediaUrl[] GetRemoteTrailers(List<TvdbTrailer> trailers, string language)
        {
            // A null language matches only trailers whose language is also null.
            var inLanguage = trailers.Where(i => string.Equals(i.language, language, StringComparison.OrdinalIgnoreCase)).ToList();

            // URL-less trailers are dropped after the choice, so if no trailer in the language has
            // a URL the result is empty and does not fall back to the others.
            return (inLanguage.Count > 0 ? inLanguage : trailers)
                .Where(i => !string.IsNullOrEmpty(i.url))
                .Select(i => new MediaUrl { Name = i.name, Url = i.url })
                .ToArray();
        }

        public Task<HttpResponseInfo> GetImageResponse(string url, CancellationToken cancellationToken)
        {
            return _httpClient.GetResponse(new HttpRequestOptions
            {
                CancellationToken = cancellationToken,
                Url = url,
                BufferContent = false
            });
        }
    }
}
