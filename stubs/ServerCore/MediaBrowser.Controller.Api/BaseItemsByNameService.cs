// Stand-in for the server core: base of the services that list names (studios, genres...) with their item counts.
using System;
using System.Linq;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Persistence;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.Controller.Api
{
    public abstract class BaseItemsByNameService<TItemType> : BaseApiService
        where TItemType : BaseItem
    {
        protected BaseItemsByNameService(IUserDataManager userDataRepository, IItemRepository itemRepository, IDtoService dtoService)
        {
            UserDataRepository = userDataRepository;
            ItemRepository = itemRepository;
            DtoService = dtoService;
        }

        protected IUserDataManager UserDataRepository { get; }

        protected IItemRepository ItemRepository { get; }

        protected IDtoService DtoService { get; }

        /// <summary>The names under the request's parent (the whole library without one), paged, each with its counts.</summary>
        protected QueryResult<BaseItemDto> GetResultSlim(GetItemsByName request)
        {
            var dtoOptions = GetDtoOptions(AuthorizationContext, request);
            var user = GetUserForRequest(request.UserId, false);
            var query = GetItemsQuery(null, request, dtoOptions, user, LibraryManager, null);
            query.Recursive = true;

            var result = GetItems(request, query);

            return new QueryResult<BaseItemDto>
            {
                TotalRecordCount = result.TotalRecordCount,
                Items = result.Items.Select(i =>
                {
                    var dto = DtoService.GetBaseItemDto(i.Item1, dtoOptions, user, Request.CancellationToken);
                    dto.ChildCount = i.Item2.ItemCount;
                    dto.MovieCount = i.Item2.MovieCount;
                    dto.SeriesCount = i.Item2.SeriesCount;
                    dto.EpisodeCount = i.Item2.EpisodeCount;
                    return dto;
                }).ToArray()
            };
        }

        protected abstract QueryResult<Tuple<BaseItem, ItemCounts>> GetItems(GetItemsByName request, InternalItemsQuery query);
    }
}
