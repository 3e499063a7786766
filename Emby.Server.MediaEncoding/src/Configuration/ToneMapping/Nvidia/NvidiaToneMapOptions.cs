/*
 * Holds the editable settings for CUDA tone mapping: an algorithm that defaults to Hable, plus
 * capability flags handed in through SetVisibility. Of the members declared here, only the
 * algorithm is left to XML serialization. The other members are either supplied again at runtime
 * or stay null.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Emby.Web.GenericEdit;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.ToneMapping.Nvidia;

using Resources = Emby.Resources.Resources;

public sealed class NvidiaToneMapOptions : EditableOptionsBase
{
    public NvidiaToneMapOptions()
    {
        NvidiaToneMapAlgorithm = NvidiaToneMapAlgorithms.Hable;
    }

    [XmlIgnore]
    public override string EditorTitle => "Nvidia CUDA Tone Mapping";

    [XmlIgnore]
    public override string EditorDescription => Resources.NvidiaToneMapOptions_EditorDescription_Nvidia_Tone_Mapping_is_implemented_as_a_CUDA_kernel_and_is_working_fast_and_accurate_;

    /// <summary>
    /// Null until SetVisibility is called. Because it is hidden and not persisted, it must be
    /// supplied again on each new instance.
    /// </summary>
    [Browsable(false)]
    [XmlIgnore]
    public ToneMapOptionsVisibility OptionsVisibility { get; private set; }

    public void SetVisibility(ToneMapOptionsVisibility optionsVisibility)
    {
        OptionsVisibility = optionsVisibility;
    }

    [DisplayNameL(nameof(Resources.NvidiaToneMapOptions_NvidiaToneMapAlgorithm_Tone_Mapping_Algorithm), typeof(Resources))]
    [DescriptionL(nameof(Resources.NvidiaToneMapOptions_NvidiaToneMapAlgorithm_Various_algorithms_are_available_for_mapping_HDR_colors_to_SDR_colors__The_recommended_default_is_Hable_), typeof(Resources))]
    public NvidiaToneMapAlgorithms NvidiaToneMapAlgorithm { get; set; }

    /// <summary>
    /// Hidden from the editor and excluded from XML, so it stays null unless code sets it at
    /// runtime.
    /// </summary>
    [Browsable(false)]
    [XmlIgnore]
    public double? TonemapParameter { get; set; } = null;

    [Browsable(false)]
    [XmlIgnore]
    public double? DesaturationStrength { get; set; } = null;
}
