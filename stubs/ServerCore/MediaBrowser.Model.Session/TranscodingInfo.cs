// Stand-in for the server core: what a session's transcoding does.
namespace MediaBrowser.Model.Session
{
    public class TranscodingInfo
    {
        public string VideoCodec { get; set; }
        public string AudioCodec { get; set; }
        public string Container { get; set; }
    }
}
