// Stand-in for the server core: the kind of channel folder a playback comes from.
namespace MediaBrowser.Controller.Channels
{
    public enum CollectionType
    {
        TvChannels
    }
}
