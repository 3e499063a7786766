namespace Emby.ApiClient.Model
{
    /// <summary>
    /// Containers and codecs (comma-separated; a leading "-" excludes) played without transcoding.
    /// </summary>
    public class DirectPlayProfile
    {
        public DlnaProfileType Type { get; set; }

        public string Container { get; set; }

        public string AudioCodec { get; set; }

        public string VideoCodec { get; set; }
    }
}
