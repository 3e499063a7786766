/*
 * Holds VAAPI tone-mapping settings: a variant chosen from a list built from the capability flags,
 * a read-only label shown for the Native variant, and a nested OpenClToneMapOptions shown for
 * ExtraT. SetVisibility stores the flags and forwards them to the nested options. That way, the
 * nested advanced fields follow the same ShowAdvanced setting.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Emby.Server.MediaEncoding.Configuration.ToneMapping.OpenCl;
using Emby.Web.GenericEdit;
using Emby.Web.GenericEdit.Elements;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.ToneMapping.Vaapi;

using Resources = Emby.Resources.Resources;

public sealed class VaapiToneMapOptions : EditableOptionsBase
{
    public VaapiToneMapOptions()
    {
        // Native is the starting variant, which shows the label rather than the OpenCL block.
        VaapiToneMapVariant = VaapiToneMapVariants.Native;
        // The label is excluded from XML, so every instance gets it from this constructor.
        VaapiNativeLabel = new LabelItem(Resources.VaapiToneMapOptions_VaapiToneMapOptions_The_native_VAAPI_tone_mapping_provides_no_options_to_configure);
        VaapiOpenClToneMapOptions = new OpenClToneMapOptions();
    }

    [Browsable(false)]
    [XmlIgnore]
    public ToneMapOptionsVisibility OptionsVisibility { get; private set; }

    public void SetVisibility(ToneMapOptionsVisibility optionsVisibility)
    {
        OptionsVisibility = optionsVisibility;
        VaapiOpenClToneMapOptions.SetVisibility(optionsVisibility);
    }

    [XmlIgnore]
    public override string EditorTitle => "VAAPI Tone Mapping";

    [XmlIgnore]
    public override string EditorDescription => Resources.QuickSyncToneMapOptions_EditorDescription_Depending_on_hardware_support_;

    [Browsable(false)]
    [XmlIgnore]
    public IEnumerable<VaapiToneMapVariants> SupportedVariants
    {
        get
        {
            // None always comes first; ExtraT requires OpenCL, and Native requires native VA-API
            // support. With both available the list is None, ExtraT, Native. With no visibility
            // set, it is just None.
            var supported = new List<VaapiToneMapVariants> { VaapiToneMapVariants.None };

            if (OptionsVisibility?.IsOpenClAvailable is true)
            {
                supported.Add(VaapiToneMapVariants.ExtraT);
            }

            if (OptionsVisibility?.IsVaapiNativeAvailable is true)
            {
                supported.Add(VaapiToneMapVariants.Native);
            }

            return supported;
        }
    }

    [DisplayNameL(nameof(Resources.VaapiToneMapOptions_VaapiToneMapVariant_Tone_Mapping_Method), typeof(Resources))]
    [DescriptionL(nameof(Resources.QuickSyncToneMapOptions_QuickSyncToneMapVariant_The_available_options_depend_on_system_capabilities), typeof(Resources))]
    [SelectItemsSource(nameof(SupportedVariants))]
    public VaapiToneMapVariants VaapiToneMapVariant { get; set; }

    [VisibleCondition(nameof(VaapiToneMapVariant), ValueCondition.Is, VaapiToneMapVariants.Native)]
    [XmlIgnore]
    public LabelItem VaapiNativeLabel { get; set; }

    /// <summary>
    /// Persisted under every variant; only its display depends on ExtraT being selected.
    /// </summary>
    [DisplayNameL(null)]
    [VisibleCondition(nameof(VaapiToneMapVariant), ValueCondition.Is, VaapiToneMapVariants.ExtraT)]
    public OpenClToneMapOptions VaapiOpenClToneMapOptions { get; set; }
}
