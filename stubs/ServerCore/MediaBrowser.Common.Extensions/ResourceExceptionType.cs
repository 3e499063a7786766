// Stand-in for the server core: what kind of resource was not found.
namespace MediaBrowser.Common.Extensions
{
    public enum ResourceExceptionType
    {
        Item,
        User
    }
}
