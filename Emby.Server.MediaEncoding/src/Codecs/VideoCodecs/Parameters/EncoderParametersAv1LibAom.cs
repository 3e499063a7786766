/*
 * Options for the libaom AV1 software encoder. EncoderType pins Initialize to
 * VideoEncoderAv1LibAom exactly, and VideoEncoder exposes the bound encoder with that type.
 */
using System;
using Emby.Server.MediaEncoding.Codecs.Implementations.Software;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;

public class EncoderParametersAv1LibAom : EncoderParametersAv1Base
{
    public EncoderParametersAv1LibAom()
    {
    }

    protected VideoEncoderAv1LibAom VideoEncoder => (VideoEncoderAv1LibAom)base.VideoEncoder;

    protected override Type EncoderType => typeof(VideoEncoderAv1LibAom);
}
