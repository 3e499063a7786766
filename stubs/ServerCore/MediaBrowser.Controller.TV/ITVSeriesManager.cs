// Stand-in for the server core: next-up episodes.
using System.Threading;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.Controller.TV
{
    public interface ITVSeriesManager
    {
        QueryResult<BaseItem> GetNextUp(NextUpQuery query, User user, DtoOptions options, IDataContext dataContext, CancellationToken cancellationToken);
    }
}
