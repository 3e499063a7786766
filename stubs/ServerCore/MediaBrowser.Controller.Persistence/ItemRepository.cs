// Stand-in for the server core: the item database; the in-memory library holds the items, so it has nothing of its own.
namespace MediaBrowser.Controller.Persistence
{
    public class ItemRepository : IItemRepository
    {
    }
}
