// Stand-in for the server core: how a home section scrolls.
namespace MediaBrowser.Model.Configuration
{
    public enum ScrollDirection
    {
        Horizontal,
        Vertical
    }
}
