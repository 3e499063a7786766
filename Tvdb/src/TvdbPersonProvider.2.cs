/*
 * Supplies person metadata from Tvdb: given a lookup with a Tvdb id, it loads the person's record
 * and maps name, birthplace, birth and death dates and id onto a new Person. Records are read
 * through two caches in turn before the network: first the in-memory one held by the
 * IDirectoryService passed in, then a JSON file under the cache path that counts as fresh for
 * EntryPoint.CacheHours. Only after both is the /people/{id}/extended endpoint fetched. A
 * not-found response yields an empty result rather than an error. Search returns at most one
 * result, built by running the same metadata path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Net;
using MediaBrowser.Model.Providers;
using MediaBrowser.Model.Serialization;
using Person = MediaBrowser.Controller.Entities.Person;

namespace Tvdb
{
    public class TvdbPersonProvider : IRemoteMetadataProviderWithOptions<Person, PersonLookupInfo>
    {
        /// <summary>
        /// Points to the most recently constructed instance, set in the constructor, so other code
        /// can reach this provider without injection.
        /// </summary>
        internal static TvdbPersonProvider Current { get; private set; }

        /// <summary>
        /// Used to format the numeric person id as the provider id string.
        /// </summary>
        private readonly CultureInfo _usCulture = new CultureInfo("en-US");

        private readonly IJsonSerializer _jsonSerializer;
        private readonly IFileSystem _fileSystem;
        private readonly IServerConfigurationManager _configurationManager;
        private readonly IHttpClient _httpClient;
        private readonly ILogger _logger;

        public TvdbPersonProvider(IFileSystem fileSystem, IServerConfigurationManager configurationManager, IJsonSerializer jsonSerializer, IHttpClient httpClient, ILogger logger)
        {
            _fileSystem = fileSystem;
            _configurationManager = configurationManager;
            _jsonSerializer = jsonSerializer;
            _httpClient = httpClient;
            _logger = logger;
            Current = this;
        }

        public string Name => "TheMovieDb";

        /// <summary>
        /// Without a Tvdb id there is nothing to search on and an empty list comes back; with one,
        /// the full metadata fetch runs and a hit becomes a single result.
        /// </summary>
        public async Task<IEnumerable<RemoteSearchResult>> GetSearchResults(PersonLookupInfo searchInfo, CancellationToken cancellationToken)
        {
            if (searchInfo.HasProviderId(MetadataProviders.Tvdb))
            {
                // A new DirectoryService starts with an empty in-memory cache, so the lookup falls
                // through to the disk cache or the network.
                var directoryService = new DirectoryService(_fileSystem);

                var result = await GetMetadata(new RemoteMetadataFetchOptions<PersonLookupInfo>
                {
                    SearchInfo = searchInfo,
                    DirectoryService = directoryService

                }, cancellationToken)
                .ConfigureAwait(false);

                if (result.HasMetadata)
                {
                    return new List<RemoteSearchResult>
                    {
                        result.ToRemoteSearchResult(Name)
                    };
                }
            }

            return new List<RemoteSearchResult>();
        }

        public async Task<MetadataResult<Person>> GetMetadata(RemoteMetadataFetchOptions<PersonLookupInfo> options, CancellationToken cancellationToken)
        {
            var info = options.SearchInfo;

            var tvdbId = info.GetProviderId(MetadataProviders.Tvdb);

            // Falls back to a search when the lookup carries no Tvdb id; if that also yields none,
            // the result stays empty with HasMetadata false.
            if (string.IsNullOrEmpty(tvdbId))
            {
                tvdbId = await GetTvdbId(info, cancellationToken).ConfigureAwait(false);
            }

            var result = new MetadataResult<Person>();

            if (!string.IsNullOrEmpty(tvdbId))
            {
                PersonData personData;
                try
                {
                    personData = await EnsurePersonInfo(tvdbId, options.DirectoryService, cancellationToken).ConfigureAwait(false);
                }
                catch (HttpException ex)
                {
                    // Only a 404 is treated as no data; other HTTP errors, including ones without
                    // a status code, propagate to the caller.
                    if (ex.StatusCode.HasValue)
                    {
                        // Return empty data.
                        if (ex.StatusCode.Value == HttpStatusCode.NotFound)
                        {
                            return result;
                        }
                    }

                    throw;
                }

                // Null here means the fetch hit a 404 or the response carried no data.
                if (personData == null)
                {
                    return result;
                }

                var item = new Person();

                result.HasMetadata = true;

                item.Name = personData.name;

                // The birthplace is stored as the item's only production location.
                if (!string.IsNullOrWhiteSpace(personData.birthPlace))
                {
                    item.ProductionLocations = new[] { personData.birthPlace };
                }

                // Parsing uses the current culture; a missing or unparsable date leaves the field
                // unset rather than failing.
                if (DateTimeOffset.TryParse(personData.birth, out var born))
                {
                    item.PremiereDate = born;
                }

                if (DateTimeOffset.TryParse(personData.death, out var died))
                {
                    item.EndDate = died;
                }

                // Writes back the id from the returned record, formatted in en-US, so a person
                // found by search keeps its Tvdb id.
                item.SetProviderId(MetadataProviders.Tvdb, personData.id.ToString(_usCulture));

                result.HasMetadata = true;

                result.Item = item;
            }

            return result;
        }

        /// <summary>
        /// This overload ignores its input and always returns an empty result; lookups go through
        /// the options overload.
        /// </summary>
        public Task<MetadataResult<Person>> GetMetadata(PersonLookupInfo id, CancellationToken cancellationToken)
        {
            return Task.FromResult(new MetadataResult<Person>());
        }

        /// <summary>
        /// Takes the Tvdb id of the first search result, or null when the search returns nothing.
        /// </summary>
        private async Task<string> GetTvdbId(PersonLookupInfo info, CancellationToken cancellationToken)
        {
            var searchResults = await GetSearchResults(info, cancellationToken).ConfigureAwait(false);

            return searchResults
                .Select(i => i.GetProviderId(MetadataProviders.Tvdb))
                .FirstOrDefault();
        }


        /// <summary>
        /// Lookup order is the directory service cache keyed by the data file path, then the disk
        /// file if it is fresh enough, then the network. A network result that is not null is saved
        /// to disk. Whatever is found, null included, is put in the directory service cache.
        /// </summary>
        internal async Task<PersonData> EnsurePersonInfo(string id, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException(nameof(id));
            }

            var dataFilePath = GetDataFilePath(_configurationManager.ApplicationPaths, id);
            var cacheKey = dataFilePath;

            if (!directoryService.TryGetFromCache(cacheKey, out PersonData cachedData))
            {
                var fileInfo = _fileSystem.GetFileSystemInfo(dataFilePath);

                // Example: a file written 10 hours ago is used only if CacheHours is at least 10;
                // an older or missing file leaves cachedData null so the network is tried.
                if (fileInfo.Exists && (DateTimeOffset.UtcNow - _fileSystem.GetLastWriteTimeUtc(fileInfo)).TotalHours <= EntryPoint.CacheHours)
                {
                    cachedData = await _jsonSerializer.DeserializeFromFileAsync<PersonData>(dataFilePath).ConfigureAwait(false);
                }

                if (cachedData == null)
                {
                    cachedData = await FetchMainResult(id, cancellationToken).ConfigureAwait(false);
                    // A null fetch is not written to disk, so a later call without an in-memory
                    // entry tries the network again.
                    if (cachedData != null)
                    {
                        _fileSystem.CreateDirectory(_fileSystem.GetDirectoryName(dataFilePath));
                        _jsonSerializer.SerializeToFile(cachedData, dataFilePath);
                    }
                }
                directoryService.AddOrUpdateCache(cacheKey, cachedData);
            }
            return cachedData;
        }

        internal async Task<PersonData> FetchMainResult(string id, CancellationToken cancellationToken)
        {
            var url = EntryPoint.BaseUrl + "/people/" + id + "/extended";

            // Cancellation is checked before the request and again after the body is parsed, so a
            // cancel seen at either point throws instead of returning data.
            cancellationToken.ThrowIfCancellationRequested();

            PersonData data;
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
                        var result = await _jsonSerializer.DeserializeFromStreamAsync<PersonResponse>(json).ConfigureAwait(false);
                        result.ThrowIfNotSuccessful();

                        data = result.data;
                    }
                }
            }
            catch (HttpException ex)
            {
                // As in GetMetadata, only a 404 becomes null; any other HTTP error is rethrown.
                if (ex.StatusCode.HasValue)
                {
                    // Return empty data.
                    if (ex.StatusCode.Value == HttpStatusCode.NotFound)
                    {
                        return null;
                    }
                }

                throw;
            }

            cancellationToken.ThrowIfCancellationRequested();

            return data;
        }

        /// <summary>
        /// Shards by the id's first character: id "12345" gives
        /// &lt;CachePath&gt;/tvdb-people/1/12345. An empty id would fail in Substring, which
        /// EnsurePersonInfo rules out first.
        /// </summary>
        private static string GetDataPath(IApplicationPaths appPaths, string tvdbId)
        {
            var seriesDataPath = GetPersonsDataPath(appPaths);

            var name = tvdbId.Substring(0, 1);

            seriesDataPath = Path.Combine(seriesDataPath, name, tvdbId);

            return seriesDataPath;
        }

        /// <summary>
        /// For id "12345" this is &lt;CachePath&gt;/tvdb-people/1/12345/info.json; the same path
        /// also serves as the in-memory cache key.
        /// </summary>
        internal static string GetDataFilePath(IApplicationPaths appPaths, string tvdbId)
        {
            var dataPath = GetDataPath(appPaths, tvdbId);

            var filename = "info.json";

            return Path.Combine(dataPath, filename);
        }

        private static string GetPersonsDataPath(IApplicationPaths appPaths)
        {
            return Path.Combine(appPaths.CachePath, "tvdb-people");
        }

        /// <summary>
        /// Passes the URL and token straight to the injected HTTP client.
        /// </summary>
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
