// Stand-in for the server core: audio codecs the server names in its rules; ToString gives ffmpeg's codec name.
namespace MediaBrowser.Model.MediaInfo
{
    public enum AudioCodec
    {
        Ac3
    }
}
