namespace Emby.ApiClient.Model
{
    /// <summary>
    /// Returned by a route of the server core that no part of this program serves; its members are not read here.
    /// </summary>
    public class LibraryMediaFolder
    {
    }
}
