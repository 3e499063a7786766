// Stand-in for the server core: how subtitles reach a client.
namespace MediaBrowser.Model.Dlna
{
    public enum SubtitleDeliveryMethod
    {
        Encode = 0,
        Embed = 1,
        External = 2,
        Hls = 3,
        VideoSideData = 4
    }
}
