// Stand-in for the server core: the item database.
namespace MediaBrowser.Controller.Persistence
{
    public interface IItemRepository
    {
    }
}
