/*
 * Signs in to the metadata service and sends requests to it with a bearer token, and converts
 * language codes between the server's form and the service's. The constructor stores itself in
 * Instance, and the static BaseUrl and other classes reach the service through it. The token and
 * the account it belongs to are shared state, read and replaced only under _loginLock. GetResponse
 * asks GetToken for a token first and, after a 401, asks again with the refused token so that a
 * fresh sign-in happens.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Plugins;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Net;
using MediaBrowser.Model.Serialization;

namespace Tvdb
{
    /// <summary>
    /// The client of the metadata service: its base URL and sign-in come from the plug-in's configuration; each call
    /// carries the token that the sign-in gave, and signs in again once when the token is refused.
    /// </summary>
    public class EntryPoint : IServerEntryPoint
    {
        /// <summary>
        /// Also sets how long the search requests in TvdbBaseProvider may be answered from the HTTP
        /// cache.
        /// </summary>
        public const int CacheHours = 24;

        public static readonly TimeSpan MetadataRefreshCacheTime = TimeSpan.FromHours(CacheHours);

        private readonly IHttpClient _httpClient;
        private readonly IJsonSerializer _jsonSerializer;
        private readonly IServerConfigurationManager _config;
        /// <summary>
        /// One slot, so only one sign-in runs at a time and callers that wait behind it reuse the
        /// token it stored.
        /// </summary>
        private readonly SemaphoreSlim _loginLock = new SemaphoreSlim(1, 1);
        private string _token;
        /// <summary>
        /// The base URL, API key and pin the current token was issued for; a mismatch means the
        /// configuration changed since sign-in.
        /// </summary>
        private string _tokenAccount;

        /// <summary>
        /// Set by the constructor, so BaseUrl and other callers of Instance throw
        /// NullReferenceException until an EntryPoint has been built.
        /// </summary>
        public static EntryPoint Instance { get; private set; }

        public EntryPoint(IHttpClient httpClient, IJsonSerializer jsonSerializer, IServerConfigurationManager config)
        {
            _httpClient = httpClient;
            _jsonSerializer = jsonSerializer;
            _config = config;
            Instance = this;
        }

        /// <summary>
        /// Trailing slashes are trimmed so that appending "/login" or "/search" gives one slash; a
        /// null BaseUrl stays null.
        /// </summary>
        public static string BaseUrl => Instance.Configuration.BaseUrl?.TrimEnd('/');

        /// <summary>
        /// Fetched from the configuration manager on each access, so GetToken compares against the
        /// current settings.
        /// </summary>
        public PluginConfiguration Configuration => _config.GetConfiguration<PluginConfiguration>(Plugin.ConfigurationKey);

        public void Run()
        {
        }

        public async Task<HttpResponseInfo> GetResponse(HttpRequestOptions options, string method)
        {
            // Kept in a local so the retry can pass it as the refused token.
            var token = await GetToken(null, options.CancellationToken).ConfigureAwait(false);

            try
            {
                options.RequestHeaders["Authorization"] = "Bearer " + token;
                return await _httpClient.SendAsync(options, method).ConfigureAwait(false);
            }
            catch (HttpException ex) when (ex.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Retried only once; a second 401 or any other failure propagates to the caller.
                options.RequestHeaders["Authorization"] = "Bearer " + await GetToken(token, options.CancellationToken).ConfigureAwait(false);
                return await _httpClient.SendAsync(options, method).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The token of the configured account; a new sign-in when there is none yet, the account changed or the
        /// service refused the one given as expired.
        /// </summary>
        private async Task<string> GetToken(string expired, CancellationToken cancellationToken)
        {
            // A cancelled wait throws before the try, so Release runs only after the lock was
            // actually taken.
            await _loginLock.WaitAsync(cancellationToken).ConfigureAwait(false);

            try
            {
                var config = Configuration;
                var account = BaseUrl + "|" + config.ApiKey + "|" + config.Pin;

                // When two callers both got a 401 with the same token, the first replaces _token,
                // and the second sees _token differ from the expired one and skips signing in.
                if (_token == null || _token == expired || _tokenAccount != account)
                {
                    using (var response = await _httpClient.SendAsync(new HttpRequestOptions
                    {
                        Url = BaseUrl + "/login",
                        RequestContent = _jsonSerializer.SerializeToString(new { apikey = config.ApiKey, pin = config.Pin }),
                        RequestContentType = "application/json",
                        CancellationToken = cancellationToken

                    }, "POST").ConfigureAwait(false))
                    {
                        var result = await _jsonSerializer.DeserializeFromStreamAsync<TvdbResponse<TvdbLoginData>>(response.Content).ConfigureAwait(false);
                        // If this throws, _token and _tokenAccount keep their earlier values.
                        result.ThrowIfNotSuccessful();
                        _token = result.data.token;
                        _tokenAccount = account;
                    }
                }

                return _token;
            }
            finally
            {
                _loginLock.Release();
            }
        }

        /// <summary>
        /// The metadata language first, then English.
        /// </summary>
        public string[] ConvertToTvdbLanguages(ItemLookupInfo info)
        {
            // Distinct removes the duplicate when the metadata language is English: "en" maps to
            // "eng", giving just ["eng"].
            return new[] { ConvertToTvdbLanguage(info.MetadataLanguage), "eng" }.Distinct().ToArray();
        }

        /// <summary>
        /// A server language ("de", "pt-BR") as the service's three-letter code ("deu", "por"); none gives "eng".
        /// </summary>
        public string ConvertToTvdbLanguage(string language)
        {
            if (string.IsNullOrEmpty(language))
            {
                return "eng";
            }

            try
            {
                // For example "pt-BR" gives "por"; an unknown name throws
                // CultureNotFoundException, which is caught below.
                var code = CultureInfo.GetCultureInfo(language).ThreeLetterISOLanguageName;

                // "ivl" is the invariant culture's three-letter name, so it is not sent as a
                // language.
                if (!string.IsNullOrEmpty(code) && !string.Equals(code, "ivl", StringComparison.Ordinal))
                {
                    return code;
                }
            }
            catch (CultureNotFoundException)
            {
            }

            // An unrecognised name comes back lower-cased, for example "XX" gives "xx".
            return language.ToLowerInvariant();
        }

        /// <summary>
        /// The service's three-letter code as the server's two-letter language; an unknown code stays.
        /// </summary>
        public string ConvertToServerLanguage(string language)
        {
            // Searches the neutral cultures on each call and ignores case, so "DEU" gives "de";
            // the first match wins.
            var culture = CultureInfo.GetCultures(CultureTypes.NeutralCultures)
                .FirstOrDefault(i => string.Equals(i.ThreeLetterISOLanguageName, language, StringComparison.OrdinalIgnoreCase));

            return culture?.TwoLetterISOLanguageName ?? language;
        }

        public void Dispose()
        {
        }
    }
}
