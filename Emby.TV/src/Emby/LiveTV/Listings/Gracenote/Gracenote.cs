/*
 * Implements a live TV listings provider that fetches lineups, channels and program airings from a
 * remote guide-data web service and maps the JSON into Emby channel and program records. Each
 * fetch first checks a feature entitlement through the security manager. It then builds a URL with
 * GetUrl, sends it with a one-day CacheLength, CacheMode.Unconditional and a LogUrl that has the
 * api_key parameter removed, and deserializes the response stream into the DTO classes at the end
 * of the file. Channels pass through ToChannelInfo and GetLogoVariant, lineups through
 * FilterLineup and ToLineupInfo, and airings through ToProgramInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using MediaBrowser.Common.Security;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.Services;
using GrandChannel = MediaBrowser.Controller.LiveTv.ChannelInfo;
using GrandProgram = MediaBrowser.Controller.LiveTv.ProgramInfo;
using GrandEntityMappings = MediaBrowser.Model.Entities;
using GrandAudio = MediaBrowser.Model.LiveTv.ProgramAudio;

namespace Emby.LiveTV.Listings.Gracenote
{
    public class Gracenote: IListingsProvider, IHasCountries
    {
        private readonly IHttpClient _httpClient;
        private readonly ILogger _logger;
        private readonly IJsonSerializer _jsonSerializer;
        private readonly ILocalizationManager _localizationManager;

        /// <summary>
        /// The guide data service's address: the GUIDE_DATA_URL environment setting.
        /// </summary>
        private static readonly string BaseUrl = Environment.GetEnvironmentVariable("GUIDE_DATA_URL");
        /// <summary>
        /// Sent as the api_key query parameter by GetUrl; ParamsToRemoveFromLog strips it again
        /// from every URL passed as LogUrl.
        /// </summary>
        private const string ApiKey = "YOUR_API_KEY";
        private readonly ISecurityManager _securityManager;

        /// <summary>
        /// Query parameter names that GetUrlToLog removes before a URL is handed to the HTTP client
        /// for logging.
        /// </summary>
        private string[] ParamsToRemoveFromLog = new[] { "api_key" };

        public Gracenote(ILocalizationManager localizationManager, IHttpClient httpClient, IJsonSerializer jsonSerializer, ILogger logger, ISecurityManager securityManager)
        {
            _localizationManager = localizationManager;
            _httpClient = httpClient;
            _jsonSerializer = jsonSerializer;
            _logger = logger;
            _securityManager = securityManager;
        }

        /// <summary>
        /// Produces BaseUrl/name?api_key=key, so callers append further parameters starting with
        /// '&amp;' because the query string is already open; e.g. name 'lineups' gives BaseUrl +
        /// '/lineups?api_key=' + key.
        /// </summary>
        private string GetUrl(string name)
        {
            return string.Format("{0}/{1}?api_key={2}", BaseUrl, name, ApiKey);
        }

        public string Name
        {
            get { return "Emby Guide Data"; }
        }

        public string Type
        {
            get { return "embygn"; }
        }

        public string SetupUrl
        {
            get { return "livetvsetup/embydata.html"; }
        }

        /// <summary>
        /// Asks the security manager whether the 'GNData' feature is allowed and throws a plain
        /// Exception if not; every fetch method awaits this after its argument checks and before
        /// sending any request, so a call without the entitlement fails without network traffic.
        /// </summary>
        private async Task EnsurePremiere(CancellationToken cancellationToken)
        {
            var enabled = await _securityManager.IsFeatureAllowed("GNData", cancellationToken).ConfigureAwait(false);

            if (!enabled)
            {
                throw new Exception("Live TV requires an active Emby Premiere subscription.");
            }
        }

        public async Task<List<GrandChannel>> GetChannels(ListingsProviderInfo info, CancellationToken cancellationToken)
        {
            // Checked before the entitlement check, so a missing lineup id surfaces as
            // ArgumentNullException rather than a subscription error.
            if (string.IsNullOrEmpty(info.ListingsId))
            {
                throw new ArgumentNullException("info.ListingsId");
            }

            await EnsurePremiere(cancellationToken).ConfigureAwait(false);

            // Url and LogUrl are built from the same expression; keep them in step when changing
            // the query, or the logged URL will no longer match the request.
            using (var httpResponse = await _httpClient.SendAsync(new HttpRequestOptions
            {
                Url = GetUrl("lineups/" + info.ListingsId + "/channels") + "&enhancedCallSign=true",
                CancellationToken = cancellationToken,
                CacheLength = TimeSpan.FromDays(1),
                CacheMode = CacheMode.Unconditional,
                LogUrl = GetUrlToLog((GetUrl("lineups/" + info.ListingsId + "/channels") + "&enhancedCallSign=true").AsSpan())

            }, "GET").ConfigureAwait(false))
            {
                using (var response = httpResponse.Content)
                {
                    var result = await _jsonSerializer.DeserializeFromStreamAsync<GracenoteChannel[]>(response).ConfigureAwait(false);

                    // Each channel maps independently; the list keeps the order of the response
                    // array.
                    return result.Select(ToChannelInfo).ToList();
                }
            }
        }

        /// <summary>
        /// Maps one channel entry: Name falls back to affiliateCallSign when callSign is null or
        /// empty, and Id is the stationId, the kind of value GetProgramsAsync places into its
        /// stations/{channelId}/airings path.
        /// </summary>
        private GrandChannel ToChannelInfo(GracenoteChannel info)
        {
            var image = info.preferredImage;

            var channelInfo = new GrandChannel
            {
                CallSign = info.callSign,
                AffiliateCallSign = info.affiliateCallSign,
                Number = info.channel,
                Name = string.IsNullOrEmpty(info.callSign) ? info.affiliateCallSign : info.callSign,
                Id = info.stationId
            };

            // Logo URLs are set only when a non-empty uri exists; the plain ImageUrl uses no
            // variant, while the 'lw' and 'ld' light variants may come back null when
            // GetLogoVariant cannot place the marker.
            if (image != null && !string.IsNullOrEmpty(image.uri))
            {
                channelInfo.ImageUrl = GetLogoVariant(image.uri, null);
                channelInfo.LightLogoImageUrl = GetLogoVariant(image.uri, "lw");
                channelInfo.LightColorLogoImageUrl = GetLogoVariant(image.uri, "ld");
            }

            return channelInfo;
        }

        /// <summary>
        /// Turns a relative image uri into an absolute URL on the image host, optionally swapping
        /// its style marker. With a variant, any _ld_, _lg_, _ll_ or _lw_ is replaced by _variant_;
        /// if none was present, the first underscore is replaced instead. Example with 'lw':
        /// 'logos/abc_ll_h3.png' becomes 'logos/abc_lw_h3.png', and 'logos/abc_h3.png' also becomes
        /// 'logos/abc_lw_h3.png'. Uris containing 'generic' are never rewritten.
        /// </summary>
        private string GetLogoVariant(string url, string variant, bool allowDefault = false)
        {
            if (!string.IsNullOrEmpty(variant) && url.IndexOf("generic", StringComparison.OrdinalIgnoreCase) == -1)
            {
                variant = "_" + variant + "_";
                url = StringHelper.Replace(url, "_ld_", variant, StringComparison.OrdinalIgnoreCase);
                url = StringHelper.Replace(url, "_lg_", variant, StringComparison.OrdinalIgnoreCase);
                url = StringHelper.Replace(url, "_ll_", variant, StringComparison.OrdinalIgnoreCase);
                url = StringHelper.Replace(url, "_lw_", variant, StringComparison.OrdinalIgnoreCase);

                if (url.IndexOf(variant, StringComparison.OrdinalIgnoreCase) == -1)
                {
                    var index = url.IndexOf('_');

                    // An underscore that is the last character is not replaced: 'abc_' stays
                    // unchanged, and like a uri with no underscore at all it then yields null
                    // unless allowDefault is true.
                    if (index != -1 && index < url.Length - 1)
                    {
                        url = url.Substring(0, index) + variant + url.Substring(index + 1);
                    }
                }

                if (!allowDefault && url.IndexOf(variant, StringComparison.OrdinalIgnoreCase) == -1)
                {
                    return null;
                }
            }

            // Reached when no variant is asked for, for 'generic' uris, and when the marker was
            // placed or allowDefault is set.
            return "https://emby.tmsimg.com/" + url;
        }

        public Task<string[]> GetCountries(CancellationToken cancellationToken)
        {
            // Three-letter ISO codes, the same form GetLineups converts its country argument into
            // before querying.
            return Task.FromResult(new[] { "USA", "GBR", "CAN" });
        }

        /// <summary>
        /// Normalized rating codes that ToProgramInfo clears to null; compared case-insensitively.
        /// </summary>
        private readonly string[] _invalidRatings = new[] { "N/A", "Not Rated", "Passed" };

        /// <summary>
        /// The result is used only as LogUrl; the request itself still carries every parameter.
        /// </summary>
        private string GetUrlToLog(ReadOnlySpan<char> url)
        {
            return MyHttpUtility.RemoveQueryParamsFromUrl(url, ParamsToRemoveFromLog);
        }

        /// <summary>
        /// Lists lineups for a country and postal code. The country is first looked up through the
        /// localization manager, so any name or code it recognizes becomes its three-letter ISO
        /// code; unrecognized input is sent as given. An empty country or location throws before
        /// the entitlement check and before any request.
        /// </summary>
        public async Task<List<NameIdPair>> GetLineups(ListingsProviderInfo info, string country, string location, CancellationToken cancellationToken)
        {
            var c = _localizationManager.FindCountryInfo(country.AsSpan());
            if (c != null)
            {
                country = c.ThreeLetterISORegionName;
            }

            if (string.IsNullOrEmpty(country))
            {
                throw new ArgumentNullException("country");
            }

            if (string.IsNullOrEmpty(location))
            {
                throw new ArgumentNullException("location");
            }

            await EnsurePremiere(cancellationToken).ConfigureAwait(false);

            // Example: country 'USA' and location '10001' give
            // BaseUrl/lineups?api_key=key&country=USA&postalCode=10001.
            var url = GetUrl("lineups") + "&country=" + country + "&postalCode=" + location;

            using (var httpResponse = await _httpClient.SendAsync(new HttpRequestOptions
            {
                Url = url,
                CancellationToken = cancellationToken,
                CacheLength = TimeSpan.FromDays(1),
                CacheMode = CacheMode.Unconditional,
                LogUrl = GetUrlToLog(url.AsSpan())
            }, "GET").ConfigureAwait(false))
            {
                using (var response = httpResponse.Content)
                {
                    var root = await _jsonSerializer.DeserializeFromStreamAsync<GracenoteLineup[]>(response).ConfigureAwait(false);

                    // Filtering happens before formatting, so only kept lineups are renamed;
                    // output order follows the response.
                    return root.Where(FilterLineup).Select(ToLineupInfo).ToList();
                }
            }
        }

        /// <summary>
        /// Keeps every lineup except those whose type is 'vmvpd' and whose name does not contain
        /// 'homerun' in any case; a 'vmvpd' lineup with 'HomeRun' in its name is kept, and lineups
        /// of any other type are always kept.
        /// </summary>
        private bool FilterLineup(GracenoteLineup obj)
        {
            // Filter out commercial headends
            if (string.Equals(obj.type, "vmvpd", StringComparison.OrdinalIgnoreCase)
                && obj.name.IndexOf("homerun", StringComparison.OrdinalIgnoreCase) == -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Display name gets ' (location)' appended when location is non-empty, e.g. name 'Antenna'
        /// and location '10001' give 'Antenna (10001)'; Id is lineupId, the value later supplied as
        /// ListingsId.
        /// </summary>
        private NameIdPair ToLineupInfo(GracenoteLineup obj)
        {
            var name = obj.name;

            var pair = new NameIdPair
            {
                Name = name,
                Id = obj.lineupId
            };

            if (!string.IsNullOrEmpty(obj.location))
            {
                pair.Name += " (" + obj.location + ")";
            }

            return pair;
        }

        /// <summary>
        /// Keeps only the calendar date as shown in the value's own offset and pins the time to
        /// midnight UTC, so the time of day is dropped and a non-zero offset whose local date
        /// differs from its UTC date yields the local date.
        /// </summary>
        private string FormatDate(DateTimeOffset date)
        {
            return date.ToString("yyyy-MM-dd") + "T00:00Z";
        }

        /// <summary>
        /// Fetches airings for one station within a lineup. Both bounds are cut to midnight by
        /// FormatDate and the end is moved one day later, so the request covers whole days through
        /// endDateUtc's date; airings outside the exact start and end instants are not removed
        /// here. The image parameters request large 2x3 images with text.
        /// </summary>
        public async Task<List<GrandProgram>> GetProgramsAsync(ListingsProviderInfo info, string channelId, DateTimeOffset startDateUtc, DateTimeOffset endDateUtc, CancellationToken cancellationToken)
        {
            var lineupId = info.ListingsId;
            if (string.IsNullOrEmpty(lineupId))
            {
                throw new ArgumentNullException("lineupId");
            }

            await EnsurePremiere(cancellationToken).ConfigureAwait(false);

            var url = GetUrl("stations/" + channelId + "/airings");

            url += "&lineupId=" + lineupId;

            url += "&imageAspectTV=2x3";
            url += "&imageText=true";
            url += "&imageSize=Lg";

            url += "&startDateTime=" + FormatDate(startDateUtc);
            url += "&endDateTime=" + FormatDate(endDateUtc.AddDays(1));

            using (var httpResponse = await _httpClient.SendAsync(new HttpRequestOptions
            {
                Url = url,
                CancellationToken = cancellationToken,
                CacheLength = TimeSpan.FromDays(1),
                CacheMode = CacheMode.Unconditional,
                LogUrl = GetUrlToLog(url.AsSpan())
            }, "GET").ConfigureAwait(false))
            {
                using (var response = httpResponse.Content)
                {
                    // Each element is one airing with times, qualifiers, airing ratings and a
                    // nested program object.
                    var root = await _jsonSerializer.DeserializeFromStreamAsync<GracenoteProgram[]>(response).ConfigureAwait(false);

                    // ToProgramInfo returns null for airings without program details; those
                    // entries are dropped from the list.
                    return root
                        .Select(i => ToProgramInfo(i, channelId))
                        .Where(i => i != null)
                        .ToList();
                }
            }
        }

        /// <summary>
        /// Builds a program record from one airing: qualifiers set flags and audio, the first
        /// airing rating becomes OfficialRating, and the nested program supplies id, title, image,
        /// text, numbering and series data. Returns null when the nested program is missing, after
        /// the qualifier and rating work has already run.
        /// </summary>
        private GrandProgram ToProgramInfo(GracenoteProgram gracenoteProgram, string channelId)
        {
            var info = new GrandProgram
            {
                ChannelId = channelId,
                StartDate = gracenoteProgram.startTime,
                EndDate = gracenoteProgram.endTime
            };

            // Translate Zap2It Tags to Emby tags
            if (gracenoteProgram.qualifiers != null)
            {
                // Each qualifier hits at most one branch, tested top to bottom: exact matches
                // first, then substring tests. 'UHD' is tested before 'HD' and both set IsHD, so
                // '4K UHD' still gives IsHD. Audio keeps the last audio qualifier seen, and 'dd
                // 5.1', 'dd' and 'dolby' all map to DolbyDigital. Any text containing 'Premiere',
                // e.g. 'Season Premiere', sets IsPremiere.
                foreach (var preferredImage in gracenoteProgram.qualifiers)
                {
                    if (string.Equals(preferredImage, "New", StringComparison.OrdinalIgnoreCase))
                    {
                        info.IsNew = true;
                    }
                    else if (string.Equals(preferredImage, "Repeat", StringComparison.OrdinalIgnoreCase))
                    {
                        info.IsRepeat = true;
                    }
                    else if (string.Equals(preferredImage, "Live", StringComparison.OrdinalIgnoreCase))
                    {
                        info.IsLive = true;
                    }
                    else if (string.Equals(preferredImage, "EI", StringComparison.OrdinalIgnoreCase))
                    {
                        info.IsEducational = true;
                    }
                    else if (string.Equals(preferredImage, "atmos", StringComparison.OrdinalIgnoreCase))
                    {
                        info.Audio = GrandAudio.Atmos;
                    }
                    else if (string.Equals(preferredImage, "dd 5.1", StringComparison.OrdinalIgnoreCase))
                    {
                        info.Audio = GrandAudio.DolbyDigital;
                    }
                    else if (string.Equals(preferredImage, "dd", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(preferredImage, "dolby", StringComparison.OrdinalIgnoreCase))
                    {
                        info.Audio = GrandAudio.DolbyDigital;
                    }
                    else if (string.Equals(preferredImage, "Stereo", StringComparison.OrdinalIgnoreCase))
                    {
                        info.Audio = GrandAudio.Stereo;
                    }
                    else if (string.Equals(preferredImage, "3D", StringComparison.OrdinalIgnoreCase))
                    {
                        info.Is3D = true;
                    }
                    else if (preferredImage.IndexOf("Premiere", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        info.IsPremiere = true;
                    }
                    else if (preferredImage.IndexOf("UHD", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        info.IsHD = true;
                    }
                    else if (preferredImage.IndexOf("HD", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        info.IsHD = true;
                    }
                }
            }

            if (gracenoteProgram.ratings != null && gracenoteProgram.ratings.Count > 0)
            {
                var ratingCode = gracenoteProgram.ratings[0].code;

                // Normalization example: 'TVPG' becomes 'TV-PG', while an already hyphenated
                // 'TV-14' first becomes 'TV--14' and the second Replace turns it back into
                // 'TV-14'.
                if (!string.IsNullOrEmpty(ratingCode))
                {
                    // WDF seems to have started suffixing "TV" to tv rating codes.
                    // However, the rating can be found in the ratings list as TV-OO for instance.                
                    info.OfficialRating = ratingCode.Replace("TV", "TV-").Replace("--", "-");

                    if (_invalidRatings.Contains(info.OfficialRating, StringComparer.OrdinalIgnoreCase))
                    {
                        info.OfficialRating = null;
                    }
                }
            }

            var program = gracenoteProgram.program;

            if (program != null)
            {
                var tmsId = program.tmsId;
                // Id joins tmsId, 'T', the start time's ticks, 'C' and the channel id, so one
                // program airing at different times or on different channels gets distinct ids;
                // e.g. 'EP0123456789', ticks 5 and channel '1234' give 'EP0123456789T5C1234'.
                var members = tmsId + "T" + info.StartDate.Ticks + "C" + channelId;
                info.Id = members;

                info.Name = program.title;

                if (program.preferredImage != null)
                {
                    // The relative uri is prefixed with the image host; width and height are
                    // copied only when both are positive, otherwise left unset.
                    info.ImageUrl = "https://emby.tmsimg.com/" + program.preferredImage.uri;
                    if (program.preferredImage.width > 0 && program.preferredImage.height > 0)
                    {
                        info.ImageWidth = program.preferredImage.width;
                        info.ImageHeight = program.preferredImage.height;
                    }
                }

                // The long description wins; the short one is used only when the long one is null
                // or empty.
                if (!string.IsNullOrEmpty(program.longDescription))
                {
                    info.Overview = program.longDescription;
                }
                else if (!string.IsNullOrEmpty(program.shortDescription))
                {
                    info.Overview = program.shortDescription;
                }

                // Non-positive years and numbers are treated as absent and leave the fields unset.
                if (program.releaseYear > 0)
                {
                    info.ProductionYear = program.releaseYear;
                }

                if (program.genres != null)
                {
                    info.Genres = program.genres;
                    // IsNews is decided only when a genre list exists, by a case-insensitive
                    // 'news' entry.
                    info.IsNews = info.Genres.Contains("news", StringComparer.OrdinalIgnoreCase);
                }

                if (program.seasonNum > 0)
                {
                    info.SeasonNumber = program.seasonNum;
                }

                if (program.episodeNum > 0)
                {
                    info.EpisodeNumber = program.episodeNum;
                }

                if (!string.IsNullOrEmpty(program.episodeTitle))
                {
                    info.EpisodeTitle = program.episodeTitle;
                }
                else if (!string.IsNullOrEmpty(program.eventTitle))
                {
                    info.EpisodeTitle = program.eventTitle;
                }

                // Any one of these tests marks the program as a series; the result later drives
                // SeriesId, the series provider id and the repeat default below.
                info.IsSeries = !string.IsNullOrEmpty(program.seriesId) ||
                    (tmsId.StartsWith("SH", StringComparison.OrdinalIgnoreCase) && tmsId.Length >= 14) ||
                    string.Equals(program.subType, "Series", StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(program.entityType, "Episode", StringComparison.OrdinalIgnoreCase);

                var showId = tmsId;
                // For an 'SH' tmsId ending in '0000', ShowId falls back to the per-airing Id built
                // above, so each such airing gets its own ShowId; every other program uses its
                // tmsId.
                if (tmsId.StartsWith("SH", StringComparison.OrdinalIgnoreCase) && tmsId.EndsWith("0000", StringComparison.OrdinalIgnoreCase))
                {
                    showId = members;
                }
                info.ShowId = showId;

                // Sports is tested first, so a program is flagged as sports, movie or neither,
                // never both.
                if (string.Equals(program.entityType, "Sports", StringComparison.OrdinalIgnoreCase))
                {
                    info.IsSports = true;
                }
                else if (string.Equals(program.entityType, "Movie", StringComparison.OrdinalIgnoreCase))
                {
                    info.IsMovie = true;
                }

                // IsKids is set by a 'Children' audience or by a 'children' genre, each compared
                // case-insensitively.
                if (string.Equals(program.audience, "Children", StringComparison.OrdinalIgnoreCase) ||
                    info.Genres.Contains("children", StringComparer.OrdinalIgnoreCase))
                {
                    info.IsKids = true;
                }

                if (!string.IsNullOrEmpty(program.origAirDate))
                {
                    // DateTimeOffset.Parse uses the current culture and throws on text it cannot
                    // parse; the air date's year fills ProductionYear only when no positive
                    // releaseYear was set.
                    info.OriginalAirDate = DateTimeOffset.Parse(program.origAirDate);
                    if (!info.ProductionYear.HasValue)
                    {
                        info.ProductionYear = info.OriginalAirDate.Value.Year;
                    }
                }

                if (info.IsSeries)
                {
                    // SeriesId and the series provider id keyed by MetadataProviders.Zap2It are
                    // the first ten characters of tmsId, e.g. 'EP0123456789' gives 'EP01234567'.
                    info.SeriesId = tmsId.Substring(0, 10);
                    info.SeriesProviderIds[GrandEntityMappings.MetadataProviders.Zap2It.ToString()] = tmsId.Substring(0, 10);

                    // Series airings flagged neither New nor Live count as repeats even without a
                    // Repeat qualifier.
                    if (!info.IsNew && !info.IsLive)
                    {
                        info.IsRepeat = true;
                    }
                }
            }
            else
            {
                return null;
            }

            return info;
        }

        /// <summary>
        /// Country is checked before ListingsId, so when both are empty the country message is the
        /// one reported.
        /// </summary>
        public Task Validate(ListingsProviderInfo info, bool validateLogin, bool validateListings)
        {
            if (string.IsNullOrEmpty(info.Country))
            {
                throw new ArgumentException("Country is required");
            }

            if (string.IsNullOrEmpty(info.ListingsId))
            {
                throw new ArgumentException("Listings Id is required");
            }

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Property names below match the service's JSON field names, which is why they are lower camel
    /// case.
    /// </summary>
    public class GracenoteLineupMso
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// One lineup entry; type and name drive FilterLineup, and lineupId becomes the NameIdPair Id.
    /// </summary>
    public class GracenoteLineup
    {
        public string type { get; set; }
        public string device { get; set; }
        public string lineupId { get; set; }
        public string name { get; set; }
        public string location { get; set; }
        public GracenoteLineupMso mso { get; set; }
    }

    /// <summary>
    /// Channel logo; width and height are strings here, unlike the int fields of the program image
    /// classes.
    /// </summary>
    public class GracenoteChannelPreferredImage
    {
        public string width { get; set; }
        public string height { get; set; }
        public string uri { get; set; }
        public string category { get; set; }
        public string primary { get; set; }
    }

    /// <summary>
    /// One channel entry; stationId becomes the channel Id and channel its number.
    /// </summary>
    public class GracenoteChannel
    {
        public string stationId { get; set; }
        public string callSign { get; set; }
        public string affiliateCallSign { get; set; }
        public string affiliateId { get; set; }
        public string channel { get; set; }
        public GracenoteChannelPreferredImage preferredImage { get; set; }
    }

    /// <summary>
    /// Airing-level rating; ToProgramInfo reads the code of the first entry.
    /// </summary>
    public class GracenoteProgramRating
    {
        public string body { get; set; }
        public string code { get; set; }
        public string subRating { get; set; }
    }

    public class GracenoteProgramRating2
    {
        public string body { get; set; }
        public string code { get; set; }
    }

    /// <summary>
    /// Program image; positive width and height are copied onto the program record.
    /// </summary>
    public class GracenoteProgramPreferredImage
    {
        public int width { get; set; }
        public int height { get; set; }
        public string uri { get; set; }
        public string category { get; set; }
        public string text { get; set; }
        public string primary { get; set; }
        public string tier { get; set; }
    }

    /// <summary>
    /// Nested program details; when the program is treated as a series, tmsId's first ten
    /// characters become the SeriesId.
    /// </summary>
    public class GracenoteProgramInfo
    {
        public string tmsId { get; set; }
        public string rootId { get; set; }
        public string seriesId { get; set; }
        public string subType { get; set; }
        public string title { get; set; }
        public string audience { get; set; }
        public int releaseYear { get; set; }
        public string releaseDate { get; set; }
        public string origAirDate { get; set; }
        public string titleLang { get; set; }
        public string descriptionLang { get; set; }
        public string entityType { get; set; }
        public List<string> genres { get; set; }
        public string longDescription { get; set; }
        public string shortDescription { get; set; }
        public int episodeNum { get; set; }
        public int seasonNum { get; set; }
        public List<string> topCast { get; set; }
        public List<GracenoteProgramRating2> ratings { get; set; }
        public GracenoteProgramPreferredImage preferredImage { get; set; }
        public string episodeTitle { get; set; }
        public string eventTitle { get; set; }
    }

    public class GracenoteProgramPreferredImage2
    {
        public int width { get; set; }
        public int height { get; set; }
        public string uri { get; set; }
        public string category { get; set; }
        public string primary { get; set; }
    }

    public class GracenoteProgramStation
    {
        public string stationId { get; set; }
        public string callSign { get; set; }
        public string affiliateCallSign { get; set; }
        public string affiliateId { get; set; }
        public string channel { get; set; }
        public GracenoteProgramPreferredImage2 preferredImage { get; set; }
    }

    /// <summary>
    /// One airing: startTime and endTime become StartDate and EndDate, and a null program drops the
    /// airing from the result.
    /// </summary>
    public class GracenoteProgram
    {
        public DateTimeOffset startTime { get; set; }
        public DateTimeOffset endTime { get; set; }
        public int duration { get; set; }
        public List<string> qualifiers { get; set; }
        public List<string> channels { get; set; }
        public List<GracenoteProgramRating> ratings { get; set; }
        public GracenoteProgramInfo program { get; set; }
        public GracenoteProgramStation station { get; set; }
    }
}
