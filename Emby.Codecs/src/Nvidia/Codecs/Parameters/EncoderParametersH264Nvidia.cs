/*
 * Holds the user-facing settings for the NVIDIA H.264 encoder: a hidden preset and its list of
 * supported values, plus an optional NVENC preset and an advanced rate-control mode. Both optional
 * settings carry localized names and descriptions. The base encoder reference is re-exposed as
 * VideoEncoderH264Nvidia, which EncoderType also names.
 */
#pragma warning disable CS1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Codecs.Nvidia.Codecs.Encoders;
using static Emby.Ffmpeg.Lib.VideoEncoders.h264_nvenc;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Codecs.Nvidia.Codecs.Parameters;

using Resources = Emby.Resources.Resources;

public class EncoderParametersH264Nvidia : EncoderParametersH264Base
{
    /// <summary>
    /// Hidden from property editors; yields an empty sequence when no encoder is attached.
    /// </summary>
    [Browsable(false)]
    public IEnumerable<AvcPresets> SupportedPresets => VideoEncoder?.SupportedPresets ?? [];
    
    [Browsable(false)]
    public AvcPresets Preset { get; set; }

    [DisplayNameL("Nvidia_Encoding_Preset", typeof(Resources))]
    [DescriptionL("There_s_no_point_in_selecting_2_pass_modes", typeof(Resources))]
    public presetEnum? NvidiaPreset { get; set; }
    
    [DisplayNameL("Rate_Control_Mode", typeof(Resources))]
    [DescriptionL(
        "There_s_no_point_in_selecting_2_pass_modes_or_qp_modes__we_don_t_specify_a_qp_value_",
        typeof(Resources))]
    [IsAdvanced]
    public rcEnum? RateControlMode { get; set; }


    /// <summary>
    /// Hides the base property with a typed view; the explicit cast throws if the attached encoder
    /// is of another type.
    /// </summary>
    protected new VideoEncoderH264Nvidia? VideoEncoder => (VideoEncoderH264Nvidia?)base.VideoEncoder;
    protected override Type EncoderType => typeof(VideoEncoderH264Nvidia);
}
