/*
 * Holds the subtitle appearance settings: whether inline styles are stripped, whether animations
 * are stripped on top of that, and an optional style override group. The override group is created
 * with the object. It is read only through GetStyleOverrides and validated only while
 * OverrideStyle is on, so its values have no effect while the switch is off.
 */
using System.Xml.Serialization;
using Emby.Web.GenericEdit;
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Validation;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.OptionGroups;

public sealed class SubtitleOptionsAppearance : EditableOptionsBase
{
    [XmlIgnore] public override string EditorTitle { get; } = null;

    [XmlIgnore] public override string EditorDescription { get; } = null;

    [DisplayNameL(nameof(Resources.Resources.SubtitleOptionsAppearance_StripInlineStyles_Remove_Inline_Styles), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptionsAppearance_StripInlineStyles_Remove_styles_included_in_individual_text_lines_), typeof(Resources.Resources))]
    public bool StripInlineStyles { get; set; }


    /// <summary>
    /// The visibility condition ties this switch to StripInlineStyles, so it is offered only as an
    /// extension of style stripping.
    /// </summary>
    [DisplayNameL(nameof(Resources.Resources.SubtitleOptionsAppearance_StripAnimations_Remove_Animations), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptionsAppearance_StripAnimations_Also_remove_animations_from_ASS_SSA_subtitles_), typeof(Resources.Resources))]
    [VisibleCondition(nameof(StripInlineStyles))]
    public bool StripAnimations { get; set; }


    [DisplayNameL(nameof(Resources.Resources.SubtitleOptionsAppearance_OverrideStyle_Override_Style), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptionsAppearance_OverrideStyle_Enable_this_to_override_the_default_subtitle_style_when_burning_in_subtitles), typeof(Resources.Resources))]
    public bool OverrideStyle { get; set; }

    [DisplayNameL("")]
    [VisibleCondition(nameof(OverrideStyle))]
    public SubtitleOptionsStyle StyleOverrideOptions { get; set; }

    public SubtitleOptionsAppearance()
    {
        // Created here so GetStyleOverrides and Validate can use the group on a default instance
        // without a null check.
        StyleOverrideOptions = new();
    }

    public string GetStyleOverrides()
    {
        // Returns null whenever overriding is off, even if the nested group holds values;
        // otherwise the nested group builds the result.
        return OverrideStyle ? StyleOverrideOptions.GetStyleOverrides() : null;
    }

    protected override void Validate(ValidationContext context)
    {
        // Skipping the nested check while overriding is off lets the settings save even when the
        // hidden style values are incomplete.
        if (OverrideStyle)
        {
            // Style Overrides validation
            this.ValidateChildGroup(context, nameof(StyleOverrideOptions));
        }
    }
}
