/*
 * Serves the TV endpoints declared here: next-up, upcoming and missing episodes, a series'
 * seasons, episodes and episode orders. Seasons, episodes and next-up come from items already in
 * the library and are turned into DTOs by the DTO service. Upcoming and missing lists come from
 * the provider manager's full remote episode list for each series, which GetAllEpisodes filters by
 * air date, presence in the library and special status, then maps into virtual episode DTOs.
 * Paging for those two lists is done in memory after every series has been gathered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Api;
using MediaBrowser.Controller.Drawing;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.TV;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Net;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Providers;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.Services;
using Episode = MediaBrowser.Controller.Entities.TV.Episode;
using Season = MediaBrowser.Controller.Entities.TV.Season;
using Series = MediaBrowser.Controller.Entities.TV.Series;

namespace Emby.Api
{
    [Route("/Shows/NextUp", "GET", Summary = "Gets a list of next up episodes")]
    public sealed class GetNextUpEpisodes : BaseItemsRequest, IReturn<QueryResult<BaseItemDto>>
    {
        /// <summary>
        /// Unless this is set or LegacyNextUp is true, the next-up endpoint returns an empty result
        /// without querying.
        /// </summary>
        public string SeriesId { get; set; }

        public bool LegacyNextUp { get; set; }
    }

    [Route("/Shows/Upcoming", "GET", Summary = "Gets a list of upcoming episodes")]
    public sealed class GetUpcomingEpisodes : BaseItemsRequest, IReturn<QueryResult<BaseItemDto>>
    {
    }

    [Route("/Shows/Missing", "GET", Summary = "Gets a list of missing episodes")]
    public sealed class GetMissingEpisodes : BaseItemsRequest, IReturn<QueryResult<BaseItemDto>>
    {
        /// <summary>
        /// When false, the missing list keeps only episodes that have not premiered on or after
        /// today's local midnight; when true, air date is not filtered.
        /// </summary>
        public bool IncludeUnaired { get; set; }

        /// <summary>
        /// When false, episodes in season 0 or with no season number are dropped; when true,
        /// specials are not filtered.
        /// </summary>
        public bool IncludeSpecials { get; set; }
    }

    [Route("/Shows/{Id}/Seasons", "GET", Summary = "Gets seasons for a tv series")]
    public sealed class GetSeasons : BaseItemsRequest, IReturn<QueryResult<BaseItemDto>>
    {
        public string Id { get; set; }
    }

    [Route("/Shows/{Id}/Episodes", "GET", Summary = "Gets episodes for a tv season")]
    public sealed class GetEpisodes : BaseItemsRequest, IReturn<QueryResult<BaseItemDto>>
    {
        public string Id { get; set; }

        /// <summary>
        /// Season number used to find the season under the series Id; ignored when SeasonId is
        /// given.
        /// </summary>
        public int? Season { get; set; }

        /// <summary>
        /// When set, this takes priority over both Season and Id in GetEpisodes.
        /// </summary>
        public string SeasonId { get; set; }
    }

    [Route("/Shows/{Id}/Orders", "GET", Summary = "Gets the episode orders of a tv series")]
    public sealed class GetOrders : IReturn<NameIdPair[]>
    {
        public string Id { get; set; }
    }

    [Authenticated]
    public sealed class TvShowsService : BaseApiService
    {
        private readonly IDtoService _dtoService;
        private readonly ITVSeriesManager _tvSeriesManager;
        private readonly IImageProcessor _imageProcessor;
        /// <summary>
        /// Provides the remote episode lists and series orders; GetAllEpisodes and Get(GetOrders)
        /// read from it.
        /// </summary>
        private readonly IProviderManager ProviderManager;

        public TvShowsService(
            IProviderManager providerManager,
            IImageProcessor imageProcessor,
            IDtoService dtoService,
            ITVSeriesManager tvSeriesManager)
        {
            _dtoService = dtoService;
            _tvSeriesManager = tvSeriesManager;
            _imageProcessor = imageProcessor;
            ProviderManager = providerManager;
        }

        public async Task<object> Get(GetMissingEpisodes request)
        {
            var user = GetUserForRequest(request.UserId, false);

            if (user is not null)
            {
                AssertAPIAvailable(user);
            }

            var dtoOptions = GetDtoOptions(AuthorizationContext, request);

            // Missing means remote episodes with no matching library episode; a null filter
            // disables that filter, so the Include flags widen the result instead of narrowing it.
            // The list is not sorted.
            var result = await GetAllEpisodes(
                    user,
                    dtoOptions,
                    request.ParentId,
                    request.IncludeUnaired ? null : false,
                    true,
                    request.IncludeSpecials ? null : false,
                    false,
                    request.StartIndex,
                    request.Limit,
                    Request.CancellationToken)
                .ConfigureAwait(false);

            return ToOptimizedResult(result);
        }

        public async Task<object> Get(GetUpcomingEpisodes request)
        {
            var user = GetUserForRequest(request.UserId, false);

            if (user is not null)
            {
                AssertAPIAvailable(user);
            }

            var dtoOptions = GetDtoOptions(AuthorizationContext, request);

            // Upcoming means remote episodes with a recent or future premiere date, whether or not
            // they are in the library. Specials are kept, and the list is sorted by premiere date
            // before paging.
            var result = await GetAllEpisodes(
                    user,
                    dtoOptions,
                    request.ParentId,
                    true,
                    default,
                    default,
                    true,
                    request.StartIndex,
                    request.Limit,
                    Request.CancellationToken)
                .ConfigureAwait(false);

            return ToOptimizedResult(result);
        }

        /// <summary>
        /// Resolves the parent into a set of series, gathers the filtered remote episodes of each,
        /// optionally sorts them, and pages the combined list. TotalRecordCount is the count before
        /// paging: with 50 episodes, startIndex 40 and limit 20, it returns 10 items and reports
        /// 50.
        /// </summary>
        private async Task<QueryResult<BaseItemDto>> GetAllEpisodes(
            User user,
            DtoOptions dtoOptions,
            string parentId,
            bool? isUnaired,
            bool? isMissing,
            bool? isSpecial,
            bool sortItems,
            int? startIndex,
            int? limit,
            CancellationToken cancellationToken)
        {
            var parent = string.IsNullOrEmpty(parentId)
                ? null
                : LibraryManager.GetItemById(parentId);

            // Left null so that the per-series overload loads each series' own library options.
            LibraryOptions libraryOptions = null;

            var season = parent as Season;

            // A season parent is replaced by its series, while the season itself is still passed
            // down so results are narrowed to that season's number. A season without a series
            // gives an empty result.
            if (season is not null)
            {
                parent = season.Series;

                if (parent is null)
                {
                    return new QueryResult<BaseItemDto>();
                }
            }

            var isSingleSeriesQuery = parent is Series;

            // A single series is used directly; any other parent, or none, is searched recursively
            // for series visible to the user.
            var allSeriesIds = isSingleSeriesQuery ?
                new long[] { parent.InternalId } :
                LibraryManager.GetInternalItemIds(
                    new InternalItemsQuery(user)
                    {
                        IncludeItemTypes = new[] { typeof(Series).Name },
                        Parent = parent,
                        Recursive = true
                    });

            var allEpisodes = new List<BaseItemDto>();

            foreach (var seriesId in allSeriesIds)
            {
                // Checked before each series, because every series may need a remote provider
                // call.
                cancellationToken.ThrowIfCancellationRequested();

                // The ids come from a query limited to Series, or from a Series parent, so the
                // cast matches them.
                var series = (Series)LibraryManager.GetItemById(seriesId);

                try
                {
                    var episodes = await GetAllEpisodes(
                            series,
                            season,
                            libraryOptions,
                            isUnaired,
                            isMissing,
                            isSpecial,
                            cancellationToken)
                        .ConfigureAwait(false);

                    allEpisodes.AddRange(episodes);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // One failing series aborts a single-series request, but in a library-wide
                    // request it is only logged so the other series still contribute. Cancellation
                    // is rethrown in both cases.
                    if (isSingleSeriesQuery)
                    {
                        throw;
                    }

                    Logger.ErrorException("Error getting episode listing", ex);
                }
            }

            if (sortItems)
            {
                allEpisodes = allEpisodes.OrderBy(i => i.PremiereDate)
                    .ToList();
            }

            var totalCount = allEpisodes.Count;

            return new QueryResult<BaseItemDto>
            {
                TotalRecordCount = totalCount,
                Items = allEpisodes
                    .Skip(startIndex ?? 0)
                    .Take(limit ?? int.MaxValue)
                    .ToArray()
            };
        }

        /// <summary>
        /// Builds the filtered remote episode list of one series. Filters are applied in order:
        /// season number, air date, presence in the library, specials. A null filter value skips
        /// that filter. The query stays lazy until the final ToArray.
        /// </summary>
        private async Task<BaseItemDto[]> GetAllEpisodes(
            Series series,
            MediaBrowser.Controller.Entities.TV.Season season,
            LibraryOptions libraryOptions,
            bool? isUnaired,
            bool? isMissing,
            bool? isSpecial,
            CancellationToken cancellationToken)
        {
            // Ended series cannot have unaired episodes, so they return empty before the provider
            // call.
            if (isUnaired ?? false)
            {
                if (series.Status.HasValue)
                {
                    if (series.Status.Value == SeriesStatus.Ended)
                    {
                        return Array.Empty<BaseItemDto>();
                    }
                }
            }

            libraryOptions ??= LibraryManager.GetLibraryOptions(series);

            var allEpisodes = await ProviderManager
                .GetAllEpisodes(series, libraryOptions, cancellationToken)
                .ConfigureAwait(false);

            // Computed once per series and shared by every DTO built from it.
            var primaryImageCacheTag = GetImageCacheTag(series, ImageType.Primary);
            var thumbImageCacheTag = GetImageCacheTag(series, ImageType.Thumb);

            IEnumerable<RemoteSearchResult> allResults = allEpisodes;

            if (season is not null)
            {
                if (season.IndexNumber.HasValue)
                {
                    // A season without an index number leaves the results unfiltered.
                    allResults = allResults.Where(i => season.IndexNumber == i.ParentIndexNumber);
                }
            }

            if (isUnaired.HasValue)
            {
                // The cutoff is based on today's local midnight converted to UTC. For unaired
                // results it moves back 1.1 days (26.4 hours), so with local midnight starting day
                // D the cutoff is 21:36 on D-2, and an episode that premiered yesterday still
                // counts as upcoming.
                var now = DateTimeOffset.Now.Date.ToUniversalTime();
                var minPremiereDateForUnaired = isUnaired.Value
                    ? now.AddDays(-1.1)
                    : now;

                // An episode with no premiere date never counts as unaired, so it is kept only
                // when isUnaired is false.
                allResults = allResults.Where(i => (i.PremiereDate.HasValue && i.PremiereDate.Value >= minPremiereDateForUnaired) == isUnaired.Value);
            }

            if (isMissing.HasValue)
            {
                var allEpisodesForMissing = !isMissing.HasValue
                    ? Array.Empty<BaseItem>()
                    : series.GetItemList(new InternalItemsQuery
                    {
                        IncludeItemTypes = new[] { typeof(Episode).Name },
                        Recursive = true
                    });

                // A remote episode counts as missing when no library episode of the series covers
                // its season and episode number.
                allResults = allResults.Where(i => !ContainsEpisode(allEpisodesForMissing, i) == isMissing.Value);

                // When both unaired episodes and specials are excluded, undated episodes are
                // dropped as well, because the unaired filter alone keeps them.
                if (!(isUnaired ?? true) && !(isSpecial ?? true))
                {
                    allResults = allResults.Where(i => i.PremiereDate.HasValue);
                }
            }

            if (isSpecial.HasValue)
            {
                // A null season number counts as season 0, so both are treated as specials.
                allResults = allResults.Where(i => (i.ParentIndexNumber ?? 0) == 0 == isSpecial.Value);
            }

            return allResults
                .Select(i => ToDto(i, series, primaryImageCacheTag, thumbImageCacheTag))
                .ToArray();
        }

        /// <summary>
        /// Season numbers must be equal, with two nulls counting as a match. Items with no episode
        /// number never match, and an item carrying an episode range matches only a library episode
        /// that covers the whole range.
        /// </summary>
        private bool ContainsEpisode(BaseItem[] episodes, RemoteSearchResult item)
        {
            foreach (Episode episode in episodes)
            {
                if (episode.ParentIndexNumber == item.ParentIndexNumber)
                {
                    if (!item.IndexNumber.HasValue)
                    {
                        continue;
                    }

                    if (item.IndexNumberEnd.HasValue)
                    {
                        if (episode.ContainsEpisodeNumbers(item.IndexNumber.Value, item.IndexNumberEnd.Value))
                        {
                            return true;
                        }

                        continue;
                    }

                    if (episode.ContainsEpisodeNumber(item.IndexNumber.Value))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private BaseItemDto ToDto(RemoteSearchResult result, Series series, string primaryImageCacheTag, string thumbImageCacheTag)
        {
            // Sets the type on the remote result itself before it is copied into the DTO.
            result.Type = nameof(Episode);

            var dto = ToDto(result);
            dto.SeriesId = series.GetClientId();
            dto.SeriesName = series.Name;
            dto.SeriesPrimaryImageTag = primaryImageCacheTag;
            dto.ParentThumbImageTag = thumbImageCacheTag;
            // The thumb item id points at the series only when a thumb tag was found.
            dto.ParentThumbItemId = string.IsNullOrEmpty(thumbImageCacheTag) ? null : dto.SeriesId;
            return dto;
        }

        private BaseItemDto ToDto(RemoteSearchResult result)
        {
            // Every field is copied from the remote result, and the location is marked virtual
            // because these episodes are not library items.
            var dto = new BaseItemDto
            {
                Type = result.Type,
                ServerId = ApplicationHost.SystemId,
                Overview = result.Overview,
                PremiereDate = result.PremiereDate,
                ProductionYear = result.ProductionYear,
                IndexNumber = result.IndexNumber,
                IndexNumberEnd = result.IndexNumberEnd,
                ParentIndexNumber = result.ParentIndexNumber,
                Name = result.Name,
                OriginalTitle = result.OriginalTitle,
                ProviderIds = result.ProviderIds,
                LocationType = LocationType.Virtual
            };

            return dto;
        }

        private string GetImageCacheTag(BaseItem item, ImageType type)
        {
            try
            {
                // Any failure gives a null tag, so a broken image leaves the DTO without that tag
                // instead of failing the whole listing.
                return _imageProcessor.GetImageCacheTag(item, type);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public object Get(GetNextUpEpisodes request)
        {
            if (string.IsNullOrEmpty(request.SeriesId) && !request.LegacyNextUp)
            {
                return new QueryResult<BaseItemDto>();
            }

            var options = GetDtoOptions(AuthorizationContext, request);

            // Added on top of the fields the client asked for.
            var fields = options.Fields.ToList();
            fields.Add(ItemFields.SeriesPresentationUniqueKey);
            options.Fields = fields.ToArray();

            var user = GetUserForRequest(request.UserId, true);

            if (user is not null)
            {
                AssertAPIAvailable(user);
            }

            // String ids are converted to internal ids. The user's latest-items exclusions become
            // excluded views for the next-up query.
            var result = _tvSeriesManager.GetNextUp(
                new NextUpQuery
                {
                    Limit = request.Limit,
                    ParentId = LibraryManager.GetInternalId(request.ParentId),
                    SeriesId = LibraryManager.GetInternalId(request.SeriesId),
                    StartIndex = request.StartIndex,
                    UserId = user!.InternalId,
                    EnableTotalRecordCount = request.EnableTotalRecordCount,
                    ExcludeUserViewIdStrings = user!.Configuration.LatestItemsExcludes
                },
                user,
                options,
                null,
                Request.CancellationToken);

            var returnItems = _dtoService.GetBaseItemDtos(result.Items, options, user, Request.CancellationToken);

            return ToOptimizedResult(new QueryResult<BaseItemDto>
            {
                TotalRecordCount = result.TotalRecordCount,
                Items = returnItems
            });
        }

        /// <summary>
        /// Looks up the item by id and asks the provider manager for that series' episode orders,
        /// using the series' library options.
        /// </summary>
        public async Task<object> Get(GetOrders request)
        {
            var series = (Series)LibraryManager.GetItemById(request.Id);

            var result = await ProviderManager.GetSeriesOrders(series, LibraryManager.GetLibraryOptions(series), Request.CancellationToken).ConfigureAwait(false);

            return result;
        }

        public object Get(GetSeasons request)
        {
            var user = GetUserForRequest(request.UserId, false);

            if (user is not null)
            {
                AssertAPIAvailable(user);
            }

            // An empty or whitespace id, or an id that is not a series, gives a not-found error.
            var series = GetSeries(request.Id, user);

            if (series is null)
            {
                throw new ResourceNotFoundException(ResourceExceptionType.Item, request.Id);
            }

            var dtoOptions = GetDtoOptions(AuthorizationContext, request);

            // No parent is passed, so the query is scoped only through the series' GetItems call.
            var itemsQuery = GetItemsQuery(null, request, dtoOptions, user, LibraryManager, null);

            var seasons = series.GetItems(itemsQuery, Request.CancellationToken);

            return new QueryResult<BaseItemDto>
            {
                TotalRecordCount = seasons.TotalRecordCount,
                Items = _dtoService.GetBaseItemDtos(seasons.Items, dtoOptions, user, Request.CancellationToken)
            };
        }

        /// <summary>
        /// Returns null for an empty or whitespace id, or when the item found is not a Series.
        /// </summary>
        private Series GetSeries(string seriesId, User user)
        {
            if (!string.IsNullOrWhiteSpace(seriesId))
            {
                return LibraryManager.GetItemById(seriesId) as Series;
            }

            return null;
        }

        /// <summary>
        /// Picks one of three paths in order: an explicit SeasonId, then a season number within the
        /// series Id, then every episode of the series found recursively. A bad SeasonId or series
        /// Id gives not-found, but an unknown season number gives an empty result.
        /// </summary>
        public QueryResult<BaseItem> GetEpisodes(User user, DtoOptions dtoOptions, GetEpisodes request, CancellationToken cancellationToken)
        {
            if (!string.IsNullOrWhiteSpace(request.SeasonId))
            {
                var season = LibraryManager.GetItemById(request.SeasonId) as MediaBrowser.Controller.Entities.TV.Season;

                if (season is null)
                {
                    throw new ResourceNotFoundException(ResourceExceptionType.Item, request.SeasonId);
                }

                var itemsQuery = GetItemsQuery(season, request, dtoOptions, user, LibraryManager, null);
                return season.GetEpisodes(itemsQuery, cancellationToken);
            }

            if (request.Season.HasValue)
            {
                var series = GetSeries(request.Id, user);

                if (series is null)
                {
                    throw new ResourceNotFoundException(ResourceExceptionType.Item, request.Id);
                }

                // User data and images are turned off because this lookup only needs the season
                // item itself.
                var seriesSeasonQuery = new InternalItemsQuery(user)
                {
                    DtoOptions = new DtoOptions
                    {
                        EnableUserData = false,
                        EnableImages = false
                    },
                    IndexNumber = request.Season,
                    IncludeItemTypes = new[] { nameof(Season) },
                };

                // If several seasons share the number, only the first one returned is used.
                var seasons = series.GetItemList(seriesSeasonQuery).OfType<MediaBrowser.Controller.Entities.TV.Season>().FirstOrDefault();

                if (seasons is null)
                {
                    return new QueryResult<BaseItem>();
                }

                var seasonEpisodeQuery = GetItemsQuery(seasons, request, dtoOptions, user, LibraryManager, null);

                return seasons.GetEpisodes(seasonEpisodeQuery, cancellationToken);
            }

            var ser = GetSeries(request.Id, user);

            if (ser is null)
            {
                throw new ResourceNotFoundException(ResourceExceptionType.Item, request.Id);
            }

            var episodeQuery = GetItemsQuery(ser, request, dtoOptions, user, LibraryManager, null);
            // Replaced after GetItemsQuery so that only episodes are returned, searched through
            // every season.
            episodeQuery.IncludeItemTypes = new[] { nameof(Episode) };
            episodeQuery.Recursive = true;

            return ser.GetItems(episodeQuery, Request.CancellationToken);
        }

        public object Get(GetEpisodes request)
        {
            var user = GetUserForRequest(request.UserId, false);

            if (user is not null)
            {
                AssertAPIAvailable(user);
            }

            var dtoOptions = GetDtoOptions(AuthorizationContext, request);

            // Adds the field after reading the request's options, and before GetEpisodes, which
            // receives the same options object.
            var fields = dtoOptions.Fields.ToList();
            fields.Add(ItemFields.SeriesPresentationUniqueKey);
            dtoOptions.Fields = fields.ToArray();

            var result = GetEpisodes(user, dtoOptions, request, Request.CancellationToken);

            var returnItems = _dtoService.GetBaseItemDtos(result.Items, dtoOptions, user, Request.CancellationToken);

            return new QueryResult<BaseItemDto>
            {
                TotalRecordCount = result.TotalRecordCount,
                Items = returnItems
            };
        }
    }
}
