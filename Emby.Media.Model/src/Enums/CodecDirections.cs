/*
 * Names a codec's direction, encoder or decoder, each tagged with a one-letter IdTag, E or D.
 */
using Emby.Media.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum CodecDirections
    {
        [IdTag("E")]
        Encoder,

        [IdTag("D")]
        Decoder
    }
}
