/*
 * Holds the parameters for the VideoToolbox H.264 encoder, with a hidden preset and its choices
 * alongside the shared profile limit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Implementations.VideoToolbox;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;
using Emby.Resources;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;

public class EncoderParametersH264VideoToolbox : EncoderParametersH264Base
{
    public EncoderParametersH264VideoToolbox()
    {
    }

    /// <summary>
    /// Null until Initialize; because Initialize demands this exact type, the cast does not fail
    /// once an encoder is attached.
    /// </summary>
    protected VideoEncoderH264VideoToolbox VideoEncoder => (VideoEncoderH264VideoToolbox)base.VideoEncoder;

    /// <summary>
    /// Initialize accepts only this exact encoder type.
    /// </summary>
    protected override Type EncoderType => typeof(VideoEncoderH264VideoToolbox);

    [Browsable(false)]
    public IEnumerable<AvcPresets> SupportedPresets => VideoEncoder?.SupportedPresets ?? Array.Empty<AvcPresets>();

    /// <summary>
    /// The empty constructor leaves this at default(AvcPresets).
    /// </summary>
    [Browsable(false)]
    public AvcPresets Preset { get; set; }
}
