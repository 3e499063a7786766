// Stand-in for the server core: whether an encoding is for streaming or for a static file.
namespace MediaBrowser.Model.Dlna
{
    public enum EncodingContext
    {
        Streaming = 0,
        Static = 1
    }
}
