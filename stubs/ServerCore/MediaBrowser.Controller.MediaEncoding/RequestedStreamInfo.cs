// Stand-in for the server core: one audio or subtitle stream that a request asks for.
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.MediaEncoding
{
    public class RequestedStreamInfo
    {
        public int Index { get; set; }

        public MediaStream OriginalStream { get; set; }

        public string[] Codecs { get; set; } = System.Array.Empty<string>();

        public int? Bitrate { get; set; }

        public int? SampleRate { get; set; }

        public int? AudioChannels { get; set; }

        public bool IsDefault { get; set; }

        public SubtitleDeliveryMethod SubtitleDeliveryMethod { get; set; }
    }
}
