// Stand-in for the server core: an item with a collection type (a library).
using System.Threading;
using MediaBrowser.Model.Data;

namespace MediaBrowser.Controller.Entities
{
    public interface IHasCollectionType
    {
        string GetCollectionType(IDataContext dataContext, CancellationToken cancellationToken);
    }
}
