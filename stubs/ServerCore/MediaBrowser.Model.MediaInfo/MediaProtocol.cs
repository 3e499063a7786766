// Stand-in for the server core: how a media source is reached.
namespace MediaBrowser.Model.MediaInfo
{
    public enum MediaProtocol
    {
        File,
        Http,
        Rtmp,
        Rtsp,
        Udp,
        Rtp,
        Ftp,
        Mms
    }
}
