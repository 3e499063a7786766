// Stand-in for the server core: turns library items into API DTOs.
using System.Linq;
using System.Threading;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.Controller.Dto
{
    public class DtoService : IDtoService
    {
        private readonly IServerApplicationHost _appHost;

        public DtoService(IServerApplicationHost appHost)
        {
            _appHost = appHost;
        }

        public BaseItemDto[] GetBaseItemDtos(BaseItem[] items, DtoOptions options, User user, CancellationToken cancellationToken)
        {
            return items.Select(i => GetBaseItemDto(i, options, user, cancellationToken)).ToArray();
        }

        public BaseItemDto GetBaseItemDto(BaseItem item, DtoOptions options, User user) => GetBaseItemDto(item, options, user, CancellationToken.None);

        /// <summary>Overview and ProviderIds only when the options ask for those fields.</summary>
        public BaseItemDto GetBaseItemDto(BaseItem item, DtoOptions options, User user, CancellationToken cancellationToken)
        {
            // LocationType is always FileSystem here, and the user, the cancellation token and the
            // image and user-data options go unused, unlike the server's DtoService, which takes
            // the location type from the item and adds image tags and user data when asked.
            var dto = new BaseItemDto
            {
                Id = item.GetClientId(),
                ServerId = _appHost.SystemId,
                Name = item.Name,
                Type = item.GetType().Name,
                PremiereDate = item.PremiereDate,
                ProductionYear = item.ProductionYear,
                IndexNumber = item.IndexNumber,
                IndexNumberEnd = (item as Episode)?.IndexNumberEnd,
                ParentIndexNumber = item.ParentIndexNumber,
                LocationType = LocationType.FileSystem,
                Overview = options.Fields.Contains(ItemFields.Overview) ? item.Overview : null,
                ProviderIds = options.Fields.Contains(ItemFields.ProviderIds) ? item.ProviderIds : null
            };

            var series = (item as Season)?.Series ?? (item as Episode)?.Series;
            if (series != null)
            {
                dto.SeriesId = series.GetClientId();
                dto.SeriesName = series.Name;
            }

            return dto;
        }
    }
}
