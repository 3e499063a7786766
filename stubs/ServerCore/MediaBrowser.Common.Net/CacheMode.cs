// Stand-in for the server core: whether the HTTP client may answer a GET from its cache.
namespace MediaBrowser.Common.Net
{
    public enum CacheMode
    {
        None,
        Unconditional
    }
}
