// Stand-in for the server core: a collection of library items.
namespace MediaBrowser.Controller.Entities
{
    public class BoxSet : Folder
    {
    }
}
