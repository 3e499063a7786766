/*
 * Holds QuickSync tone-mapping settings: a variant picked from a list built at runtime, and a
 * nested OpenClToneMapOptions shown for any variant except None. SetVisibility stores the
 * capability flags and passes them on to the nested options. SupportedVariants reads those flags
 * each time the editor asks for choices.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Emby.Server.MediaEncoding.Configuration.ToneMapping.OpenCl;
using Emby.Web.GenericEdit;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.ToneMapping.QuickSync;

using Resources = Emby.Resources.Resources;

public sealed class QuickSyncToneMapOptions : EditableOptionsBase
{
    public QuickSyncToneMapOptions()
    {
        QuickSyncToneMapVariant = QuickSyncToneMapVariants.SuperT;
        QuickSyncOpenClToneMapOptions = new OpenClToneMapOptions();
    }

    [Browsable(false)]
    [XmlIgnore]
    public ToneMapOptionsVisibility OptionsVisibility { get; private set; }

    /// <summary>
    /// Assumes the nested options are non-null, which the constructor ensures. If null were
    /// assigned to that property, this call would throw.
    /// </summary>
    public void SetVisibility(ToneMapOptionsVisibility optionsVisibility)
    {
        OptionsVisibility = optionsVisibility;
        QuickSyncOpenClToneMapOptions.SetVisibility(optionsVisibility);
    }

    [XmlIgnore]
    public override string EditorTitle => "QuickSync Tone Mapping";

    [XmlIgnore]
    public override string EditorDescription => Resources.QuickSyncToneMapOptions_EditorDescription_Depending_on_hardware_support_;

    [Browsable(false)]
    [XmlIgnore]
    public IEnumerable<QuickSyncToneMapVariants> SupportedVariants
    {
        get
        {
            // None is always offered. For example, with OpenCL available on Windows the list ends
            // as None, ExtraT, because SuperT also requires Linux. With no visibility set, the
            // list is just None.
            var supported = new List<QuickSyncToneMapVariants> { QuickSyncToneMapVariants.None };

            if (OptionsVisibility?.IsOpenClAvailable is true)
            {
                supported.Add(QuickSyncToneMapVariants.ExtraT);
            }

            if (OptionsVisibility?.IsOpenClSuperTAvailable is true)
            {
                supported.Add(QuickSyncToneMapVariants.SuperT);
            }

            return supported;
        }
    }

    [DisplayNameL(nameof(Resources.QuickSyncToneMapOptions_QuickSyncToneMapVariant_Tone_Mapping_Method), typeof(Resources))]
    [DescriptionL(nameof(Resources.QuickSyncToneMapOptions_QuickSyncToneMapVariant_The_available_options_depend_on_system_capabilities), typeof(Resources))]
    [SelectItemsSource(nameof(SupportedVariants))]
    public QuickSyncToneMapVariants QuickSyncToneMapVariant { get; set; }

    /// <summary>
    /// DisplayNameL(null) gives the nested block no caption of its own.
    /// </summary>
    [DisplayNameL(null)]
    [VisibleCondition(nameof(QuickSyncToneMapVariant), ValueCondition.IsNot, QuickSyncToneMapVariants.None)]
    public OpenClToneMapOptions QuickSyncOpenClToneMapOptions { get; set; }
}
