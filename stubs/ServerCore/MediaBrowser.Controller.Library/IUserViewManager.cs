// Stand-in for the server core: the libraries (views) of a user and their latest items.
using System.Threading;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Library;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.Controller.Library
{
    public interface IUserViewManager
    {
        BaseItem[] GetUserViews(UserViewQuery query, IDataContext dataContext, CancellationToken cancellationToken);

        BaseItem[] GetLatestItems(LatestItemsQuery query, DtoOptions options, IDataContext dataContext, CancellationToken cancellationToken);
    }
}
