/*
 * Supplies person metadata from TVDB. GetMetadata resolves a TVDB person id, loads the person
 * record through EnsurePersonInfo, and copies the name, birthplace, birth and death dates and id
 * onto a new Person. EnsurePersonInfo checks the per-refresh DirectoryService cache before
 * FetchMainResult downloads the person's extended record. A 404 at either level gives an empty
 * result instead of an error. GetSearchResults reuses GetMetadata, so search and metadata share
 * one lookup path.
 */
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Globalization;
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
using MediaBrowser.Common.Net;
using MediaBrowser.Model.Net;

namespace Tvdb
{
    public class TvdbPersonProvider : TvdbBaseProvider<Person, PersonLookupInfo>, IRemoteMetadataProviderWithOptions<Person, PersonLookupInfo>, IHasSupportedExternalIdentifiers
    {
        private readonly IFileSystem _fileSystem;
        private readonly IServerConfigurationManager _configurationManager;
        private readonly ILogger _logger;

        /// <summary>
        /// Holds the most recently constructed instance, assigned in the constructor, so other code
        /// can reach this provider statically.
        /// </summary>
        internal static TvdbPersonProvider Current { get; private set; }

        public TvdbPersonProvider(IFileSystem fileSystem, IServerConfigurationManager configurationManager, IJsonSerializer jsonSerializer, IHttpClient httpClient, ILogger logger)
            : base(jsonSerializer, httpClient)
        {
            _fileSystem = fileSystem;
            _configurationManager = configurationManager;
            _logger = logger;
            Current = this;
        }

        public string[] GetSupportedExternalIdentifiers()
        {
            return new string[] { MetadataProviders.Tvdb.ToString() };
        }

        /// <summary>
        /// Returns at most one result, and only when the lookup already carries a TVDB id; a
        /// name-only lookup gets an empty list without any request.
        /// </summary>
        public async Task<IEnumerable<RemoteSearchResult>> GetSearchResults(PersonLookupInfo searchInfo, CancellationToken cancellationToken)
        {
            if (searchInfo.HasProviderId(MetadataProviders.Tvdb))
            {
                // A fresh DirectoryService means the cache used by EnsurePersonInfo starts empty
                // for each search call.
                var directoryService = new DirectoryService(_fileSystem);

                var metadata = await GetMetadata(new RemoteMetadataFetchOptions<PersonLookupInfo>
                {
                    SearchInfo = searchInfo,
                    DirectoryService = directoryService

                }, cancellationToken).ConfigureAwait(false);

                if (metadata.HasMetadata)
                {
                    return new List<RemoteSearchResult>
                    {
                        metadata.ToRemoteSearchResult(Name)
                    };
                }
            }

            return new List<RemoteSearchResult>();
        }

        public async Task<MetadataResult<Person>> GetMetadata(RemoteMetadataFetchOptions<PersonLookupInfo> options, CancellationToken cancellationToken)
        {
            var info = options.SearchInfo;

            var tvdbId = info.GetProviderId(MetadataProviders.Tvdb);
            // Without an id, GetTvdbId goes through GetSearchResults, which itself needs an id, so
            // this fallback yields no id and the method returns an empty result. The two methods
            // therefore never call each other in a loop.
            if (string.IsNullOrEmpty(tvdbId))
            {
                tvdbId = await GetTvdbId(info, cancellationToken).ConfigureAwait(false);
            }

            var result = new MetadataResult<Person>();

            if (!string.IsNullOrEmpty(tvdbId))
            {
                PersonData data;

                try
                {
                    data = await EnsurePersonInfo(tvdbId, options.DirectoryService, cancellationToken).ConfigureAwait(false);
                }
                catch (HttpException ex)
                {
                    // A 404 means TVDB has no such person, so the empty result with HasMetadata
                    // false is returned instead of failing the refresh.
                    if (ex.StatusCode.HasValue && ex.StatusCode.Value == HttpStatusCode.NotFound)
                    {
                        return result;
                    }

                    throw;
                }

                // FetchMainResult also returns null for a 404, so this covers the case where that
                // error was caught one level down.
                if (data == null)
                {
                    return result;
                }

                var person = new Person();

                result.HasMetadata = true;

                person.Name = data.name;

                // Birthplace goes into ProductionLocations, birth into PremiereDate and death into
                // EndDate. Blank or unparseable values leave those fields unset.
                if (!string.IsNullOrWhiteSpace(data.birthPlace))
                {
                    person.ProductionLocations = new string[] { data.birthPlace };
                }

                if (TryParseAirDate(data.birth, out DateTimeOffset date))
                {
                    person.PremiereDate = date;
                }

                if (TryParseAirDate(data.death, out DateTimeOffset date2))
                {
                    person.EndDate = date2;
                }

                // The id written back comes from the response rather than the requested id. It is
                // formatted invariantly so a value such as 12345 never picks up culture-specific
                // separators.
                person.SetProviderId(MetadataProviders.Tvdb, data.id.ToString(CultureInfo.InvariantCulture));

                result.HasMetadata = true;
                result.Item = person;
            }

            return result;
        }

        private async Task<string> GetTvdbId(PersonLookupInfo info, CancellationToken cancellationToken)
        {
            var results = await GetSearchResults(info, cancellationToken).ConfigureAwait(false);

            // Takes the TVDB id of the first result, or null when there are no results.
            return results.Select(i => i.GetProviderId(MetadataProviders.Tvdb))
                .FirstOrDefault();
        }

        internal async Task<PersonData> EnsurePersonInfo(string id, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException("id");
            }

            // The key is built per id, for example "tvdb-person-42", so different people on the
            // same DirectoryService don't collide. Whatever FetchMainResult returns, including
            // null, is stored under it.
            var cacheKey = "tvdb-person-" + id;

            if (!directoryService.TryGetFromCache(cacheKey, out PersonData response))
            {
                response = await FetchMainResult(id, cancellationToken).ConfigureAwait(false);

                directoryService.AddOrUpdateCache(cacheKey, response);
            }

            return response;
        }


        internal async Task<PersonData> FetchMainResult(string id, CancellationToken cancellationToken)
        {
            var url = EntryPoint.BaseUrl + "/people/" + id + "/extended";

            // Cancellation is checked before and after the request, so a cancelled refresh stops
            // without parsing or returning data.
            cancellationToken.ThrowIfCancellationRequested();

            PersonData series;

            try
            {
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
                        var root = await JsonSerializer.DeserializeFromStreamAsync<PersonResponse>(json).ConfigureAwait(false);
                        // An unsuccessful status in the JSON envelope is turned into an exception
                        // before its data is read.
                        root.ThrowIfNotSuccessful();

                        series = root.data;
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

            return series;
        }
    }
}
