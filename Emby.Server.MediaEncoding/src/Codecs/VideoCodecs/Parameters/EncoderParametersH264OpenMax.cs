/*
 * Holds the parameters for the OpenMax H.264 encoder, adding only a hidden preset and its list of
 * choices to the shared profile limit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Implementations.OpenMax;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;
using Emby.Resources;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;

public class EncoderParametersH264OpenMax : EncoderParametersH264Base
{
    public EncoderParametersH264OpenMax()
    {
    }

    /// <summary>
    /// Null before Initialize; the exact-type check there keeps this cast from failing once an
    /// encoder is attached.
    /// </summary>
    protected VideoEncoderH264OpenMax VideoEncoder => (VideoEncoderH264OpenMax)base.VideoEncoder;

    /// <summary>
    /// Initialize accepts only this exact encoder type.
    /// </summary>
    protected override Type EncoderType => typeof(VideoEncoderH264OpenMax);

    [Browsable(false)]
    public IEnumerable<AvcPresets> SupportedPresets => VideoEncoder?.SupportedPresets ?? Array.Empty<AvcPresets>();

    /// <summary>
    /// Not set by the constructor, so it starts as default(AvcPresets).
    /// </summary>
    [Browsable(false)]
    public AvcPresets Preset { get; set; }
}
