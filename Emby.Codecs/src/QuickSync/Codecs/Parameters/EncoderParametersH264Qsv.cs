/*
 * Holds the user-editable settings for the QSV H.264 encoder: the preset, the bitrate mode and the
 * low-power flag. QsvH264Commands.SetEncoderParameters reads these settings. Localized attributes
 * supply the labels and descriptions. The preset choices come from the bound encoder's
 * SupportedPresets, and the list is empty while no encoder is bound.
 */
using System.ComponentModel;
using Emby.Codecs.QuickSync.Codecs.Encoders;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Codecs.QuickSync.Codecs.Parameters;

using Resources = Emby.Resources.Resources;

public class EncoderParametersH264Qsv : EncoderParametersH264Base
{
    public EncoderParametersH264Qsv() : base()
    {
        // New instances start in Classic mode, which sets bitrate, maxrate and double-size bufsize
        // when a bitrate is requested.
        BitrateMode = BitrateModeQsv.Classic;
    }
    
    /// <summary>
    /// Hidden from the settings UI; it only feeds the selection list for Preset.
    /// </summary>
    [Browsable(false)]
    public IEnumerable<AvcPresets> SupportedPresets => VideoEncoder?.SupportedPresets ?? [];
    
    /// <summary>
    /// Left null, no preset is passed to ffmpeg. Otherwise the value is shifted one step slower
    /// when it is mapped to QSV.
    /// </summary>
    [DisplayNameL(nameof(Resources.Encoding_Preset), typeof(Resources))]
    [DescriptionL(nameof(Resources.Choose_a_faster_value_to_improve_performance__or_a_slower_value_to_improve_quality), typeof(Resources))]
    [SelectItemsSourceAttribute(nameof(SupportedPresets))]
    public AvcPresets? Preset { get; set; }
    
    [DisplayNameL(nameof(Resources.Bitrate_Mode), typeof(Resources))]
    [DescriptionL(nameof(Resources.Sets_the_rate_control_mode__Classic_is_similar_to_CBR__we_want_to_explore_VBR), typeof(Resources))]
    [IsAdvanced]
    public BitrateModeQsv BitrateMode { get; set; }
    
    [DisplayNameL(nameof(Resources.Enable_Low_Power_Encoding), typeof(Resources))]
    [DescriptionL(nameof(Resources.Use_fixed_function_block_encoding_mode_which_often_provides_better_performance_but_lower_quality__Selecting_this_might_cause_failure_if_not_supported_by_the_hardware_), typeof(Resources))]
    public bool LowPowerEncoding { get; set; }

    /// <summary>
    /// Classic sets bitrate, maxrate and bufsize; Vbr sets bitrate only; Cbr sets bitrate and
    /// maxrate. A mode added here has no effect until SetEncoderParameters handles it.
    /// </summary>
    public enum BitrateModeQsv
    {
        [DescriptionL(nameof(Resources.Classic__bitrate_maxrate_bufsizex2_), typeof(Resources))]
        Classic,
        [DescriptionL( nameof(Resources.VBR__bitrate_), typeof(Resources))]
        Vbr,
        [DescriptionL(nameof(Resources.CBR__bitrate_maxrate_), typeof(Resources))]
        Cbr
    }

    /// <summary>
    /// Hides the base property with a typed view. The cast throws InvalidCastException if a
    /// different non-null encoder type is bound.
    /// </summary>
    protected new VideoEncoderH264Qsv? VideoEncoder => (VideoEncoderH264Qsv?) base.VideoEncoder;

    protected override Type EncoderType => typeof(VideoEncoderH264Qsv);
}
