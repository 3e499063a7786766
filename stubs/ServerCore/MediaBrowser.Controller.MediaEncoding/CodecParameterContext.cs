// Stand-in for the server core: what encoder parameters are made for (playback streaming or conversion).
namespace MediaBrowser.Controller.MediaEncoding
{
    public enum CodecParameterContext
    {
        Video,
        Encode
    }
}
