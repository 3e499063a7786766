// Stand-in for the server core: an item that groups other items (folder, studio, genre, tag...).
using System.Threading;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.Controller.Entities
{
    public interface IHasFolderGrouping
    {
        QueryResult<BaseItem> GetItems(InternalItemsQuery query, IDataContext dataContext, CancellationToken cancellationToken);
    }
}
