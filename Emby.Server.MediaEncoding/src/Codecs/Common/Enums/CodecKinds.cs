using Emby.Server.MediaEncoding.Codecs.Common.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    /// <summary>
    /// Kind of stream
    /// </summary>
    public enum CodecKinds
    {
        /// <summary>
        /// Audio stream.
        /// </summary>
        [IdTag("A")]
        Audio,
        /// <summary>
        /// Video stream
        /// </summary>
        [IdTag("V")]
        Video,
        /// <summary>
        /// Subtitles stream
        /// </summary>
        [IdTag("S")]
        SubTitles
    }
}
