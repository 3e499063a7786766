// Stand-in for the server core: an item that holds child items (ParentId points at it).
using System.Threading;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.Controller.Entities
{
    public class Folder : BaseItem, IHasFolderGrouping
    {
        public QueryResult<BaseItem> GetItems(InternalItemsQuery query, IDataContext dataContext, CancellationToken cancellationToken)
        {
            query.Parent = this;
            return Library.GetItemsResult(query, dataContext, cancellationToken);
        }

        public QueryResult<BaseItem> GetItems(InternalItemsQuery query, CancellationToken cancellationToken)
        {
            return GetItems(query, null, cancellationToken);
        }

        public BaseItem[] GetItemList(InternalItemsQuery query)
        {
            return GetItems(query, null, CancellationToken.None).Items;
        }

        /// <summary>The direct children only.</summary>
        public BaseItem[] GetChildren(InternalItemsQuery query, IDataContext dataContext, CancellationToken cancellationToken)
        {
            query.Recursive = false;
            return GetItems(query, dataContext, cancellationToken).Items;
        }
    }
}
