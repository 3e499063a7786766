// Stand-in for the server core: the timestamps of an MPEG-TS source.
namespace MediaBrowser.Model.MediaInfo
{
    public enum TransportStreamTimestamp
    {
        None,
        Zero,
        Valid
    }
}
