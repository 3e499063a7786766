/*
 * Plain settable properties describe one transcoding target; nothing here checks or links their
 * values.
 */
namespace Emby.ApiClient.Model
{
    /// <summary>
    /// What the server transcodes to, for a media kind and context.
    /// </summary>
    public class TranscodingProfile
    {
        public DlnaProfileType Type { get; set; }

        public EncodingContext Context { get; set; }

        public string Container { get; set; }

        public string Protocol { get; set; }

        public string AudioCodec { get; set; }

        public string VideoCodec { get; set; }

        /// <summary>
        /// Unlike the integer segment settings below, this channel cap is held as text, so its
        /// value is kept exactly as given.
        /// </summary>
        public string MaxAudioChannels { get; set; }

        public int MinSegments { get; set; }

        public int SegmentLength { get; set; }

        public bool BreakOnNonKeyFrames { get; set; }

        public string ManifestSubtitles { get; set; }
    }
}
