namespace Emby.ApiClient.Model
{
    /// <summary>
    /// An audio, video or subtitle stream of a media source.
    /// </summary>
    public class MediaStream
    {
        public int? Index { get; set; }

        public MediaStreamType Type { get; set; }

        public string DisplayTitle { get; set; }

        public SubtitleDeliveryMethod? DeliveryMethod { get; set; }

        public string DeliveryUrl { get; set; }

        public string Path { get; set; }
    }
}
