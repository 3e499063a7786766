/*
 * Holds OpenCL tone-mapping settings that QuickSyncToneMapOptions and VaapiToneMapOptions embed as
 * nested objects. The algorithm defaults to Hable and is the one setting declared here that XML
 * serialization keeps. The parameter and desaturation strength are excluded from XML and start at
 * null. Both advanced fields are shown only when the OptionsVisibility passed to SetVisibility has
 * ShowAdvanced set, so the owning object forwards its visibility here.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Emby.Web.GenericEdit;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.ToneMapping.OpenCl;

using Resources = Emby.Resources.Resources;

public sealed class OpenClToneMapOptions : EditableOptionsBase
{
    public OpenClToneMapOptions()
    {
        OpenClToneMapAlgorithm = OpenClToneMapAlgorithms.Hable;
    }

    [XmlIgnore]
    public override string EditorTitle { get; }

    [XmlIgnore]
    public override string EditorDescription { get; }

    [Browsable(false)]
    [XmlIgnore]
    public ToneMapOptionsVisibility OptionsVisibility { get; private set; }

    /// <summary>
    /// The containing QuickSync or VAAPI options call this from their own SetVisibility. Until
    /// then, OptionsVisibility is null.
    /// </summary>
    public void SetVisibility(ToneMapOptionsVisibility optionsVisibility)
    {
        OptionsVisibility = optionsVisibility;
    }

    [DisplayNameL(nameof(Resources.OpenClToneMapOptions_OpenClToneMapAlgorithm_Tone_Mapping_Algorithm), typeof(Resources))]
    [DescriptionL(nameof(Resources.OpenClToneMapOptions_OpenClToneMapAlgorithm_Various_algorithms_are_available_for_mapping_HDR_colors_to_SDR_colors__The_default_is_Hable_), typeof(Resources))]
    public OpenClToneMapAlgorithms OpenClToneMapAlgorithm { get; set; }

    /// <summary>
    /// Editable only for algorithms other than Hable. The editor accepts the full int range with
    /// two decimals.
    /// </summary>
    [DisplayNameL(nameof(Resources.OpenClToneMapOptions_TonemapParameter_Tonemap_Parameter), typeof(Resources))]
    [DescriptionL(nameof(Resources.OpenClToneMapOptions_TonemapParameter_Parameter_has_different_meanings_depending_on_the_selected_algorithm_), typeof(Resources))]
    [EnabledCondition(nameof(OpenClToneMapAlgorithm), ValueCondition.IsNot, OpenClToneMapAlgorithms.Hable)]
    [VisibleCondition("OptionsVisibility.ShowAdvanced", SimpleCondition.IsTrue)]
    [MinValue(int.MinValue)]
    [MaxValue(int.MaxValue)]
    [Decimals(2)]
    [XmlIgnore]
    public double? TonemapParameter { get; set; } = null;

    [DisplayNameL(nameof(Resources.OpenClToneMapOptions_DesaturationStrength_Desaturation_Strength), typeof(Resources))]
    [DescriptionL(nameof(Resources.OpenClToneMapOptions_DesaturationStrength_Desaturate_to_prevent_unnatural_colors_), typeof(Resources))]
    [MinValue(0)]
    [MaxValue(100)]
    [Decimals(4)]
    [VisibleCondition("OptionsVisibility.ShowAdvanced", SimpleCondition.IsTrue)]
    [XmlIgnore]
    public double? DesaturationStrength { get; set; } = null;
}
