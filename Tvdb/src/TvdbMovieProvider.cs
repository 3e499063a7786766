/*
 * Fetches movie metadata from TVDB and maps it onto a Movie. GetSearchResults and GetMetadata both
 * prefer a stored Tvdb id and otherwise fall back to the inherited FindItem title search.
 * GetMetadata then calls FetchMovieData, which loads the record through EnsureMovieInfo and copies
 * its fields in AddMovieInfo. EnsureMovieInfo checks the per-refresh directory cache, then a JSON
 * file under the cache folder, and only then calls FetchMainResult and saves what it gets. The
 * latest instance is exposed through Current for the image provider.
 */
using MediaBrowser.Controller.Entities.Movies;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Providers;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using MediaBrowser.Model.Providers;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.IO;
using MediaBrowser.Controller.Configuration;
using System.Globalization;
using System;
using MediaBrowser.Controller.Library;
using MediaBrowser.Common.Configuration;
using System.Net;

namespace Tvdb
{
    public class TvdbMovieProvider : TvdbBaseProvider<Movie, MovieInfo>, IRemoteMetadataProviderWithOptions<Movie, MovieInfo>
    {
        private readonly IHttpClient _httpClient;
        private readonly IFileSystem _fileSystem;
        private readonly IServerConfigurationManager _config;

        /// <summary>
        /// Static handle used by TvdbMovieImageProvider. It is null until an instance is built and
        /// is overwritten by each new instance.
        /// </summary>
        internal static TvdbMovieProvider Current { get; private set; }

        public TvdbMovieProvider(IHttpClient httpClient, IJsonSerializer jsonSerializer, IFileSystem fileSystem, IServerConfigurationManager config)
            : base(jsonSerializer)
        {
            _httpClient = httpClient;
            _fileSystem = fileSystem;
            _config = config;

            Current = this;
        }

        public async Task<IEnumerable<RemoteSearchResult>> GetSearchResults(MovieInfo searchInfo, CancellationToken cancellationToken)
        {
            // A fresh DirectoryService is created for each search, so its in-memory cache does not
            // outlive this call. The disk cache still applies.
            IDirectoryService directoryService = new DirectoryService(_fileSystem);

            // With a known id the search returns at most one result, built from the full metadata.
            // If that lookup finds nothing, the title search below still runs.
            if (IsValidMovie(searchInfo.ProviderIds))
            {
                MetadataResult<Movie> result = await GetMetadata(new RemoteMetadataFetchOptions<MovieInfo>
                {
                    SearchInfo = searchInfo,
                    DirectoryService = directoryService
                }, cancellationToken).ConfigureAwait(false);

                if (result.HasMetadata)
                {
                    return new[] { result.ToRemoteSearchResult(Name) };
                }
            }

            return await FindItem(searchInfo, "movie", directoryService, cancellationToken).ConfigureAwait(false);
        }

        public async Task<MetadataResult<Movie>> GetMetadata(RemoteMetadataFetchOptions<MovieInfo> options, CancellationToken cancellationToken)
        {
            var info = options.SearchInfo;

            // QueriedById starts true and is cleared only when the id has to be found by
            // searching.
            var result = new MetadataResult<Movie>
            {
                QueriedById = true
            };

            var tvdbId = new ProviderIdDictionary(info.ProviderIds);

            // Only the first search hit is used. If that hit has no Tvdb id, tvdbId stays without
            // one and the result is returned with no item.
            if (!IsValidMovie(tvdbId))
            {
                result.QueriedById = false;
                var seriesSearchResult = (await FindItem(info, "movie", options.DirectoryService, cancellationToken).ConfigureAwait(false)).FirstOrDefault();

                if (seriesSearchResult != null)
                {
                    string seriesTvdbId = seriesSearchResult.GetProviderId(MetadataProviders.Tvdb);

                    if (!string.IsNullOrEmpty(seriesTvdbId))
                    {
                        tvdbId[MetadataProviders.Tvdb.ToString()] = seriesTvdbId;
                    }
                }
            }

            // Checked between the search and the fetch, so a cancelled refresh does not start a
            // second network call.
            cancellationToken.ThrowIfCancellationRequested();

            if (IsValidMovie(tvdbId))
            {
                result = await FetchMovieData(
                    tvdbId[MetadataProviders.Tvdb.ToString()],
                    info.MetadataLanguage,
                    info.MetadataCountryCode,
                    options.DirectoryService,
                    cancellationToken).ConfigureAwait(false);

                // HasMetadata reflects whether FetchMovieData created an item, which happens only
                // when a record was found.
                result.HasMetadata = result.Item != null;
            }

            return result;
        }

        private async Task<MetadataResult<Movie>> FetchMovieData(string tvdbId, string language, string country, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            var result = new MetadataResult<Movie>();

            var data = await EnsureMovieInfo(tvdbId, language, directoryService, cancellationToken)
                        .ConfigureAwait(false);

            // A null record, for example after a 404, gives a result with no Item, which
            // GetMetadata turns into HasMetadata false.
            if (data == null)
            {
                return result;
            }

            result.Item = new Movie();

            AddMovieInfo(result, data, language, country);

            return result;
        }

        private void AddMovieInfo(MetadataResult<Movie> metadataResult, MovieData data, string language, string country)
        {
            var series = metadataResult.Item;

            // Both the premiere date and the production year come from first_release.date. If that
            // value is missing or cannot be parsed, neither is set; 2010-07-16, for example, gives
            // the year 2010.
            if (DateTimeOffset.TryParse(data.first_release?.date, out DateTimeOffset premiereDate))
            {
                series.PremiereDate = premiereDate;
                series.ProductionYear = premiereDate.Year;
            }

            var rating = data.score;

            series.SetProviderId(MetadataProviders.Tvdb, data.id.ToString(CultureInfo.InvariantCulture));

            if (data.remoteIds != null)
            {
                // Each remote id becomes a provider id entry. A later entry with the same key
                // overwrites an earlier one.
                foreach (var seriesId in data.remoteIds)
                {
                    var id = seriesId.GetProviderId();

                    series.ProviderIds[id.Key] = id.Value;
                }
            }

            // The host language code is mapped to TVDB's language code before it is used to pick
            // translations and trailers.
            var preferredLanguage = EntryPoint.Instance.ConvertToTvdbLanguage(language);

            var tvdbTitle = data.translations?.GetOverviewTranslation(preferredLanguage);

            // The overview is set only from a translation. Without one it is left unset, unlike
            // the name below, which falls back to the record's untranslated name.
            if (tvdbTitle != null)
            {
                series.Overview = tvdbTitle.overview;
            }

            var nameTranslation = data.translations?.GetNameTranslation(preferredLanguage);

            if (nameTranslation != null)
            {
                series.Name = nameTranslation.name;
            }
            else
            {
                series.Name = data.name;
            }

            if (data.trailers != null)
            {
                series.RemoteTrailers = GetRemoteTrailers(data.trailers, preferredLanguage);
            }

            if (data.genres != null)
            {
                series.SetGenres(data.genres.Select(i => i.name));
            }

            if (data.studios != null)
            {
                series.SetStudios(data.studios.Select(i => i.name));
            }

            if (data.contentRatings != null)
            {
                // Uses TvdbEpisodeProvider.Current to choose a rating for the given country, so
                // that provider must already have been constructed. When nothing matches,
                // OfficialRating is left unset.
                var usRating = TvdbEpisodeProvider.Current.GetContentRating(data.contentRatings, country);

                if (usRating != null)
                {
                    series.OfficialRating = usRating.name;
                }
            }

            // People are cleared before adding, so the result holds only the cast from this
            // record.
            metadataResult.ResetPeople();

            if (data.characters != null)
            {
                foreach (var person in GetPersonInfos(data.characters))
                {
                    metadataResult.AddPerson(person);
                }
            }
        }

        /// <summary>
        /// Ensures the movie information.
        /// </summary>
        /// <param name="tvdbId">The TVDB id.</param>
        /// <param name="language">The language.</param>
        /// <param name="directoryService">The directory service.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task{MovieData}.</returns>
        /// <exception cref="System.ArgumentNullException">tvdbId</exception>
        internal async Task<MovieData> EnsureMovieInfo(string tvdbId, string language, IDirectoryService directoryService, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(tvdbId))
            {
                throw new ArgumentNullException("tvdbId");
            }

            // The path, and therefore the cache key, depends only on the id: every language shares
            // one movie.json.
            var xmlPath = GetDataFilePath(tvdbId, language);
            var cacheKey = xmlPath;

            // First step: the directory service's cache, shared by calls that use the same service
            // instance.
            if (!directoryService.TryGetFromCache(cacheKey, out MovieData movie))
            {
                var fileInfo = _fileSystem.GetFileSystemInfo(xmlPath);
                // Second step: the disk file is reused only while its age is at most
                // EntryPoint.CacheHours. If that were 24, a file written 30 hours ago would be
                // skipped and downloaded again.
                if (fileInfo.Exists && (DateTimeOffset.UtcNow - _fileSystem.GetLastWriteTimeUtc(fileInfo)).TotalHours <= EntryPoint.CacheHours)
                {
                    movie = await JsonSerializer.DeserializeFromFileAsync<MovieData>(xmlPath).ConfigureAwait(false);
                }

                // Third step: download. Only a non-null record is written to disk, after the id
                // folder is created.
                if (movie == null)
                {
                    movie = await FetchMainResult(tvdbId, language, cancellationToken).ConfigureAwait(false);
                    if (movie != null)
                    {
                        _fileSystem.CreateDirectory(_fileSystem.GetDirectoryName(xmlPath));
                        JsonSerializer.SerializeToFile(movie, xmlPath);
                    }
                }

                // The outcome, null included, is stored under the path key for later calls that
                // use the same directory service.
                directoryService.AddOrUpdateCache(cacheKey, movie);
            }

            return movie;
        }

        internal async Task<MovieData> FetchMainResult(string id, string language, CancellationToken cancellationToken)
        {
            // Requests the extended movie record, with translations included, relative to
            // EntryPoint.BaseUrl.
            var url = EntryPoint.BaseUrl + "/movies/" + id + "/extended?meta=translations";

            cancellationToken.ThrowIfCancellationRequested();

            MovieData movie;

            try
            {
                using (var response = await EntryPoint.Instance.GetResponse(new HttpRequestOptions
                {
                    Url = url,
                    CancellationToken = cancellationToken

                }, "GET").ConfigureAwait(false))
                {
                    using (Stream json = response.Content)
                    {
                        var movieResponse = await JsonSerializer.DeserializeFromStreamAsync<MovieResponse>(json).ConfigureAwait(false);

                        movieResponse.ThrowIfNotSuccessful();

                        movie = movieResponse.data;
                    }
                }
            }
            catch (MediaBrowser.Model.Net.HttpException ex)
            {
                // A 404 means the id is unknown, so null is returned. Any other HTTP error, or one
                // without a status code, is rethrown.
                if (ex.StatusCode.HasValue)
                {
                    if (ex.StatusCode.Value == HttpStatusCode.NotFound)
                    {
                        return null;
                    }
                }
                throw;
            }

            // Checked again so that a cancelled refresh does not return a freshly read record.
            cancellationToken.ThrowIfCancellationRequested();

            return movie;
        }

        internal static string GetMovieDataPath(IApplicationPaths appPaths)
        {
            // All movie records live under a tvdb-movies folder in the server cache path, with one
            // subfolder per id.
            string dataPath = Path.Combine(appPaths.CachePath, "tvdb-movies");

            return dataPath;
        }

        internal static string GetMovieDataPath(IApplicationPaths appPaths, string tvdbId)
        {
            var dataPath = GetMovieDataPath(appPaths);

            return Path.Combine(dataPath, tvdbId);
        }

        internal string GetDataFilePath(string tvdbId, string preferredLanguage)
        {
            if (string.IsNullOrEmpty(tvdbId))
            {
                throw new ArgumentNullException("tvdbId");
            }

            var dataPath = GetMovieDataPath(_config.ApplicationPaths, tvdbId);

            var filename = "movie.json";

            return Path.Combine(dataPath, filename);
        }

        internal static bool IsValidMovie(Dictionary<string, string> providerIds)
        {
            // Requires a Tvdb key whose value is not null, empty or whitespace. For example, an id
            // of a single space counts as missing.
            if (providerIds.TryGetValue(MetadataProviders.Tvdb.ToString(), out string tvdbId) && !string.IsNullOrWhiteSpace(tvdbId))
            {
                return true;
            }

            return false;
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
