// Stand-in for the server core: turns items into API DTOs.
using System.Threading;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Dto;

namespace MediaBrowser.Controller.Dto
{
    public interface IDtoService
    {
        BaseItemDto GetBaseItemDto(BaseItem item, DtoOptions options, User user, CancellationToken cancellationToken);

        BaseItemDto GetBaseItemDto(BaseItem item, DtoOptions options, User user);

        BaseItemDto[] GetBaseItemDtos(BaseItem[] items, DtoOptions options, User user, CancellationToken cancellationToken);
    }
}
