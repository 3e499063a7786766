/*
 * Holds the editable settings for the software H.265 encoder: constant rate factor, preset and
 * thread count, on top of the HEVC profile limit. The constructor sets defaults. Once Initialize
 * on the base binds a VideoEncoderH265LibX, the preset choices come from that encoder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Resources;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;
using Emby.Media.Model.Enums;

using HevcProfiles = Emby.Media.Model.Enums.HevcProfiles;
using HevcPresets = Emby.Media.Model.Enums.HevcPresets;
using AvcPresets = Emby.Media.Model.Enums.AvcPresets;
using Emby.Server.MediaEncoding.Codecs.Implementations.Software;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;



using Resources = Emby.Resources.Resources;
public class EncoderParametersH265LibX : EncoderParametersHevcBase
{
    /// <summary>
    /// ThreadCount and ProfileLimit are left null by this constructor.
    /// </summary>
    public EncoderParametersH265LibX()
    {
        // Defaults are CRF 28 and the medium preset.
        ConstantRateFactor = 28;
        Preset = HevcPresets.medium;
    }

    /// <summary>
    /// Typed view of the attached encoder. It is null before Initialize.
    /// </summary>
    protected VideoEncoderH265LibX VideoEncoder => (VideoEncoderH265LibX)base.VideoEncoder;

    protected override Type EncoderType => typeof(VideoEncoderH265LibX);

    /// <summary>
    /// An auto-property: unlike the H.264 version, the setter does not clamp, so the 1 to 51 range
    /// rests only on the attributes.
    /// </summary>
    [DisplayNameL(nameof(Resources.Constant_Rate_Factor), typeof(Resources))]
    [DescriptionL(nameof(Resources.The_Constant_Rate_Factor__CRF__is_the_default_quality_setting_for_the_x265_encoder__You_can_set_the_values_between_1_and_51__where_lower_values_would_result_in_better_quality__at_the_expense_of_higher_file_sizes___The_default_for_x265_is_28__so_you_can_use_this_as_a_starting_point_), typeof(Resources))]
    [MinValue(1)]
    [MaxValue(51)]
    public int ConstantRateFactor { get; set; }

    /// <summary>
    /// Empty until an encoder is attached, as the typed VideoEncoder is null before Initialize.
    /// </summary>
    [Browsable(false)]
    public IEnumerable<HevcPresets> SupportedPresets => VideoEncoder?.SupportedPresets ?? Array.Empty<HevcPresets>();

    [DisplayNameL(nameof(Resources.Encoding_Preset), typeof(Resources))]
    [DescriptionL(nameof(Resources.Choose_a_faster_value_to_improve_performance__or_a_slower_value_to_improve_quality), typeof(Resources))]
    [SelectItemsSource(nameof(SupportedPresets))]
    public HevcPresets Preset { get; set; }

    /// <summary>
    /// Null or 0 is described as automatic; the setter itself keeps any value, including ones
    /// outside 0 to 16.
    /// </summary>
    [DisplayNameL(nameof(Resources.Encoding_Thread_Count), typeof(Resources))]
    [DescriptionL(nameof(Resources.Specify_a_maximum_number_of_threads_from_1_to_16_to_be_used_for_encoding__0_or_empty_means__Automatic___Please_note_that_this_setting_is_for_limiting_CPU_resources__Leave_empty_for_maximum_performance_), typeof(Resources))]
    [MinValue(0)]
    [MaxValue(16)]
    public int? ThreadCount { get; set; }
}
