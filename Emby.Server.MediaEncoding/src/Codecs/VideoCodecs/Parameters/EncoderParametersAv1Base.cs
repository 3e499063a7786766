/*
 * Narrows the inherited encoder reference to VideoEncoderAv1Base for AV1 parameter sets; a bound
 * encoder of another type makes the cast throw.
 */
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;

public abstract class EncoderParametersAv1Base : EncoderParametersBase
{
    protected VideoEncoderAv1Base VideoEncoder => (VideoEncoderAv1Base)base.VideoEncoder;
}
