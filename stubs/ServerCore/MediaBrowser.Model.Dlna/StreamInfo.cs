// Stand-in for the server core: the playback stream a client was given (its target video codecs).
namespace MediaBrowser.Model.Dlna
{
    public class StreamInfo
    {
        public string[] TargetVideoCodec { get; set; }
    }
}
