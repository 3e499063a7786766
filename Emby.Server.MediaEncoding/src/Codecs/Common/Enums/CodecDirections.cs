using Emby.Server.MediaEncoding.Codecs.Common.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    /// <summary>
    /// Direction of a codec.
    /// </summary>
    public enum CodecDirections
    {
        /// <summary>
        /// Encoder (compress)
        /// </summary>
        [IdTag("E")]
        Encoder,

        /// <summary>
        /// Decoder (expand)
        /// </summary>
        [IdTag("D")]
        Decoder
    }
}
