// Stand-in for the server core: marks items that stand for a name (person, genre, studio...).
namespace MediaBrowser.Controller.Entities
{
    public interface IItemByName
    {
    }
}
