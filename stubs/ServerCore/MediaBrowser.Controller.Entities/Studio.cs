// Stand-in for the server core: a studio; its items are those that name it.
using System.Threading;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.Controller.Entities
{
    public class Studio : BaseItem, IHasFolderGrouping
    {
        public QueryResult<BaseItem> GetItems(InternalItemsQuery query, IDataContext dataContext, CancellationToken cancellationToken)
        {
            query.Parent = null;
            query.Recursive = true;
            query.StudioIds = new[] { InternalId };
            return Library.GetItemsResult(query, dataContext, cancellationToken);
        }
    }
}
