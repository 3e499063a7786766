/*
 * Answers HTTP GET requests for studios: one studio found by name, or a list of studios filtered
 * by the shared items-by-name request options. A single studio is turned into a DTO using options
 * taken from the request's authorization context and the user named in the request. Lists come
 * from the base class's slim result, and the GetItems override supplies it with studios paired
 * with their item counts.
 */
using System;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.Api;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Net;
using MediaBrowser.Controller.Persistence;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.Services;

namespace Emby.Api.UserLibrary
{
    [Route("/Studios", "GET", Summary = "Gets all studios from a given item, folder, or the entire library")]
    public sealed class GetStudios : GetItemsByName, IReturn<QueryResult<BaseItemDto>>
    {
    }

    [Route("/Studios/{Name}", "GET", Summary = "Gets a studio, by name")]
    public sealed class GetStudio : IReturn<BaseItemDto>
    {
        public string Name { get; set; }

        public string UserId { get; set; }
    }

    [Authenticated]
    public sealed class StudiosService : BaseItemsByNameService<Studio>
    {
        public StudiosService(
            IUserDataManager userDataRepository,
            IItemRepository itemRepository,
            IDtoService dtoService)
            : base(userDataRepository, itemRepository, dtoService)
        {
        }

        public object Get(GetStudio request)
        {
            var item = GetItem(request);

            return ToOptimizedResult(item);
        }

        private BaseItemDto GetItem(GetStudio request)
        {
            // The DTO options are read before the lookup, so the fields returned follow the
            // caller's request.
            var dtoOptions = GetDtoOptions(AuthorizationContext, request);

            var item = LibraryManager.GetStudio(request.Name);

            var user = GetUserForRequest(request.UserId, false);

            return DtoService.GetBaseItemDto(item, dtoOptions, user, Request.CancellationToken);
        }

        public object Get(GetStudios request)
        {
            var result = GetResultSlim(request);

            return ToOptimizedResult(result);
        }

        /// <summary>
        /// The base class builds the query, and this override only chooses the studio source for
        /// it.
        /// </summary>
        protected override QueryResult<Tuple<BaseItem, ItemCounts>> GetItems(GetItemsByName request, InternalItemsQuery query)
        {
            return LibraryManager.GetStudios(query);
        }
    }
}
