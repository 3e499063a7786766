/*
 * Answers the channel routes. The channel list is read from the library as recursive items of type
 * Channel, inside a transaction on a read data context. The results are then turned into DTOs that
 * always include the Overview field. The routes for channel items and for the latest channel items
 * always return an empty result.
 */
#nullable disable

using System.Linq;
using MediaBrowser.Controller.Api;
using MediaBrowser.Controller.Channels;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.Services;

namespace Emby.Api
{
    /// <summary>
    /// Class GetChannels.
    /// </summary>
    [Route("/Channels", "GET", Summary = "Gets available channels")]
    public sealed class GetChannels : BaseItemsRequest, IReturn<QueryResult<BaseItemDto>>
    {
    }

    /// <summary>
    /// Class GetChannelItems.
    /// </summary>
    [Route("/Channels/{Id}/Items", "GET", Summary = "Gets channel items", IsHidden = true)]
    public sealed class GetChannelItems
    {
    }

    /// <summary>
    /// Class GetLatestChannelItems.
    /// </summary>
    [Route("/Channels/Items/Latest", "GET", Summary = "Gets channel items", IsHidden = true)]
    public sealed class GetLatestChannelItems
    {
    }

    [Authenticated]
    public sealed class ChannelService : BaseApiService
    {
        private readonly IDtoService _dtoService;

        public ChannelService(IChannelManager channelManager, IDtoService dtoService)
        {
            _dtoService = dtoService;
        }

        public object Get(GetChannels request)
        {
            var user = GetUserForRequest(request.UserId, false);

            // The user may be null, so the API availability check runs only when a user was
            // resolved.
            if (user is not null)
            {
                AssertAPIAvailable(user);
            }

            var options = GetDtoOptions(AuthorizationContext, request);

            // Overview is appended to the requested fields, and Distinct removes the duplicate
            // when the client already asked for it.
            var optionsFields = options.Fields.ToList();
            optionsFields.Add(ItemFields.Overview);
            options.Fields = optionsFields.Distinct().ToArray();

            QueryResult<BaseItem> result;

            using (var dataContext = LibraryManager.GetReadDataContext(Request.CancellationToken))
            {
                dataContext.BeginTransaction();
                try
                {
                    // The shared items query is built first; recursion and the Channel type filter
                    // then override whatever the request set for them.
                    var itemsQuery = GetItemsQuery(null, request, options, user, dataContext);

                    itemsQuery.Recursive = true;
                    itemsQuery.IncludeItemTypes = new[]
                    {
                        "Channel"
                    };

                    result = LibraryManager.GetItemsResult(itemsQuery, dataContext, Request.CancellationToken);

                    // The transaction is committed only after the query succeeds. Any failure
                    // rolls it back and rethrows, and the using block disposes the context in both
                    // cases.
                    dataContext.CommitTransaction();
                }
                catch
                {
                    dataContext.RollbackTransaction();
                    throw;
                }
            }

            // DTOs are built after the data context is closed, from the items the query already
            // returned.
            var itemsDto = _dtoService.GetBaseItemDtos(result.Items, options, user, Request.CancellationToken);

            var returnResult = new QueryResult<BaseItemDto>()
            {
                TotalRecordCount = result.TotalRecordCount,
                Items = itemsDto
            };

            return ToOptimizedResult(returnResult);
        }

        public object Get(GetChannelItems request)
        {
            // Always an empty result, whatever the request holds; the latest-items route below
            // does the same.
            return new QueryResult<BaseItemDto>();
        }

        public object Get(GetLatestChannelItems request)
        {
            return new QueryResult<BaseItemDto>();
        }
    }
}
