/*
 * Holds CPU tone-mapping settings: a resolution limit, an algorithm that defaults to Hable, and
 * two advanced numeric tweaks. The limit and the algorithm are persisted through XML
 * serialization. The parameter and desaturation strength are excluded from XML and start at null
 * because they have no initializer. Advanced fields appear only when the visibility object passed
 * to SetVisibility has ShowAdvanced set.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Emby.Web.GenericEdit;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.ToneMapping.Software;

using Resources = Emby.Resources.Resources;

public sealed class SoftwareToneMapOptions : EditableOptionsBase
{
    public SoftwareToneMapOptions()
    {
        SoftwareToneMapAlgorithm = SoftwareToneMapAlgorithms.Hable;
    }

    [XmlIgnore]
    public override string EditorTitle => Resources.ToneMapOptions_SoftwareToneMapOptions_Software_Tone_Mapping;

    [XmlIgnore]
    public override string EditorDescription => Resources.SoftwareToneMapOptions_EditorDescription_;

    [Browsable(false)]
    [XmlIgnore]
    public ToneMapOptionsVisibility OptionsVisibility { get; private set; }

    /// <summary>
    /// Only stores the reference. Unlike the QuickSync and VAAPI options, there is no nested object
    /// to forward it to.
    /// </summary>
    public void SetVisibility(ToneMapOptionsVisibility optionsVisibility)
    {
        OptionsVisibility = optionsVisibility;
    }

    /// <summary>
    /// The constructor leaves this at the enum's default value, because it assigns only the
    /// algorithm.
    /// </summary>
    [DisplayNameL(nameof(Resources.SoftwareToneMapOptions_ToneMapSizeLimit_Video_Resolution_Limit), typeof(Resources))]
    [DescriptionL(nameof(Resources.SoftwareToneMapOptions_ToneMapSizeLimit_CPU_based_tone_mapping_is_a_very_expensive_operation_), typeof(Resources))]
    public ToneMapSizeLimits ToneMapSizeLimit { get; set; }

    [DisplayNameL(nameof(Resources.SoftwareToneMapOptions_SoftwareToneMapAlgorithm_Tone_Mapping_Algorithm), typeof(Resources))]
    [DescriptionL(nameof(Resources.SoftwareToneMapOptions_SoftwareToneMapAlgorithm_Various_algorithms_are_available_), typeof(Resources))]
    public SoftwareToneMapAlgorithms SoftwareToneMapAlgorithm { get; set; }

    /// <summary>
    /// Editable only when the algorithm is not Hable. Accepts the full int range with one decimal
    /// place.
    /// </summary>
    [DisplayNameL(nameof(Resources.SoftwareToneMapOptions_TonemapParameter_Tonemap_Parameter), typeof(Resources))]
    [DescriptionL(nameof(Resources.SoftwareToneMapOptions_TonemapParameter_Parameter_has_different_meanings_depending_on_the_selected_algorithm_), typeof(Resources))]
    [EnabledCondition(nameof(SoftwareToneMapAlgorithm), ValueCondition.IsNot, SoftwareToneMapAlgorithms.Hable)]
    [VisibleCondition("OptionsVisibility.ShowAdvanced", SimpleCondition.IsTrue)]
    [MinValue(int.MinValue)]
    [MaxValue(int.MaxValue)]
    [Decimals(1)]
    [XmlIgnore]
    public double? TonemapParameter { get; set; }

    /// <summary>
    /// Accepts zero upward with two decimals. The OpenCL field, by contrast, caps at 100 and uses
    /// four decimals.
    /// </summary>
    [DisplayNameL(nameof(Resources.OpenClToneMapOptions_DesaturationStrength_Desaturation_Strength), typeof(Resources))]
    [DescriptionL(nameof(Resources.SoftwareToneMapOptions_DesaturationStrength_Desaturate_to_prevent_unnatural_colors_), typeof(Resources))]
    [VisibleCondition("OptionsVisibility.ShowAdvanced", SimpleCondition.IsTrue)]
    [MinValue(0)]
    [MaxValue(int.MaxValue)]
    [Decimals(2)]
    [XmlIgnore]
    public double? DesaturationStrength { get; set; }
}
