// Stand-in for the server core: the root folder whose children are the libraries.
namespace MediaBrowser.Controller.Entities
{
    public class UserRootFolder : Folder
    {
    }
}
