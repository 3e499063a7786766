/*
 * Holds the editable settings for the software H.264 encoder: preset, constant rate factor, thread
 * count, average bitrate mode and raw x264 options. The constructor fills in defaults, and
 * Initialize on the base then binds an encoder of the exact type named by EncoderType. After that,
 * the preset choices come from that encoder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Resources;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Implementations.Software;

using AvcProfiles = Emby.Media.Model.Enums.AvcProfiles;
using AvcPresets = Emby.Media.Model.Enums.AvcPresets;
namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;



using Resources = Emby.Resources.Resources;
public class EncoderParametersH264LibX : EncoderParametersH264Base
{
    /// <summary>
    /// Written only by the ConstantRateFactor setter, so after construction it always lies between
    /// 1 and 51.
    /// </summary>
    private int constantRateFactor;

    public EncoderParametersH264LibX()
    {
        // Defaults are CRF 23, the medium preset and a fixed set of x264 options.
        ConstantRateFactor = 23;
        Preset = AvcPresets.medium;
        X264Options = "subme=0:me_range=4:rc_lookahead=10:partitions=none";
    }

    /// <summary>
    /// Typed view of the attached encoder. It is null before Initialize.
    /// </summary>
    protected VideoEncoderH264LibX VideoEncoder => (VideoEncoderH264LibX)base.VideoEncoder;

    /// <summary>
    /// Initialize compares against this type, so a VideoEncoderH264LibX is the only encoder it
    /// accepts for these parameters.
    /// </summary>
    protected override Type EncoderType => typeof(VideoEncoderH264LibX);

    /// <summary>
    /// Empty before Initialize, because the typed VideoEncoder is null then and the
    /// null-conditional check skips the call into it.
    /// </summary>
    [Browsable(false)]
    public IEnumerable<AvcPresets> SupportedPresets => VideoEncoder?.SupportedPresets ?? Array.Empty<AvcPresets>();

    [DisplayNameL(nameof(Resources.Encoding_Preset), typeof(Resources))]
    [DescriptionL(nameof(Resources.Choose_a_faster_value_to_improve_performance__or_a_slower_value_to_improve_quality_), typeof(Resources))]
    [SelectItemsSource(nameof(SupportedPresets))]
    public AvcPresets Preset { get; set; }

    /// <summary>
    /// The setter enforces the same 1 to 51 range as the MinValue and MaxValue attributes, so
    /// values set from code are bounded as well.
    /// </summary>
    [DisplayNameL(nameof(Resources.Constant_Rate_Factor), typeof(Resources))]
    [DescriptionL(nameof(Resources.The_Constant_Rate_Factor__CRF__is_the_default_quality_setting_for_the_x264_encoder__You_can_set_the_values_between_0_and_51__where_lower_values_would_result_in_better_quality__at_the_expense_of_higher_file_sizes___Sane_values_are_between_18_and_28__The_default_is_23_), typeof(Resources))]
    [MinValue(1)]
    [MaxValue(51)]
    public int ConstantRateFactor
    {
        get => constantRateFactor;
        set
        {
            // Out-of-range values are clamped instead of rejected: 0 becomes 1 and 60 becomes 51.
            if (value < 1)
                constantRateFactor = 1;
            else if (value > 51)
                constantRateFactor = 51;
            else
                constantRateFactor = value;
        }
    }

    /// <summary>
    /// Unlike ConstantRateFactor, the 0 to 16 range is only declared by attributes; the setter
    /// stores any value, and null is what the constructor leaves.
    /// </summary>
    [DisplayNameL(nameof(Resources.Encoding_Thread_Count), typeof(Resources))]
    [DescriptionL(nameof(Resources.Specify_a_maximum_number_of_threads_from_1_to_16_to_be_used_for_encoding__0_or_empty_means__Automatic___Please_note_that_this_setting_is_for_limiting_CPU_resources__Leave_empty_for_maximum_performance_), typeof(Resources))]
    [MinValue(0)]
    [MaxValue(16)]
    public int? ThreadCount { get; set; }

    /// <summary>
    /// False by default, since the constructor does not set it.
    /// </summary>
    [DisplayNameL(nameof(Resources.Encode_in_ABR_Mode), typeof(Resources))]
    [DescriptionL(nameof(Resources.This_will_encode_in_constrained_ABR__average_bitrate__mode__The_CRF_parameter_will_be_ignored_in_this_case_), typeof(Resources))]
    [IsAdvanced]
    public bool UseAbrMode { get; set; }

    /// <summary>
    /// Stored as given with no parsing; the default is a colon-separated list of key=value pairs.
    /// </summary>
    [DisplayNameL(nameof(Resources.LibX264_Options), typeof(Resources))]
    [DescriptionL(nameof(Resources.Specify_a_list_of_libx264_internal_options), typeof(Resources))]
    [IsAdvanced]
    public string X264Options { get; set; }
}
