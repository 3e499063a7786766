/*
 * Serves as the root of the subtitle settings editor, combining the content, appearance, OCR and
 * closed-caption groups with a burn-in switch and two censoring warnings. Each of the first three
 * groups is shown and validated only when its matching ffmpeg capability flag in OptionsVisibility
 * is set; closed captions are always validated. OptionsVisibility is not serialized, so
 * SetVisibility must run before Validate, which dereferences it. The warnings are read-only status
 * items that appear when censoring is on while OCR conversion or caption client decoding leaves
 * subtitles unfiltered.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Emby.Server.MediaEncoding.Configuration.Subtitles.OptionGroups;
using Emby.Server.MediaEncoding.Subtitles.Ocr;
using Emby.Web.GenericEdit;
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Elements;
using Emby.Web.GenericEdit.Validation;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles;

public sealed class SubtitleOptions : EditableOptionsBase
{
    public SubtitleOptions()
    {
        // Every group is created here, so a freshly built instance never has a null group when the
        // editor or Validate walks it.
        SubtitleOptionsContent = new SubtitleOptionsContent();
        SubtitleOptionsAppearance = new SubtitleOptionsAppearance();
        SubtitleOptionsOcr = new SubtitleOptionsOcr();
        SubtitleOptionsClosedCaptions = new SubtitleOptionsClosedCaptions();
        CensorOcrWarning = new();
        CensorCcWarning = new();
    }

    /// <summary>
    /// Hidden from the editor and skipped by XML serialization. It starts null and is assigned only
    /// through SetVisibility.
    /// </summary>
    [Browsable(false)]
    [XmlIgnore]
    public SubtitleOptionsVisibility OptionsVisibility { get; private set; }

    public void SetVisibility(SubtitleOptionsVisibility optionsVisibility)
    {
        OptionsVisibility = optionsVisibility;
    }

    [XmlIgnore]
    public override string EditorTitle => Resources.Resources.SubtitleOptions_EditorTitle_Text_Subtitles;

    [XmlIgnore]
    public override string EditorDescription => Resources.Resources.SubtitleOptions_EditorDescription_When_OCR_for_graphical_subtitles_is_enabled_;

    [DisplayNameL(nameof(Resources.Resources.SubtitleOptions_HighFramerateSubtitleBurnIn_Enable_High_Framerate_Subtitle_Burn_In), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptions_HighFramerateSubtitleBurnIn_), typeof(Resources.Resources))]
    public bool HighFramerateSubtitleBurnIn { get; set; }


    [DisplayNameL(nameof(Resources.Resources.SubtitleOptions_SubtitleOptionsContent_Subtitle_Content), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptions_SubtitleOptionsContent_Emby_provides_several_ways_), typeof(Resources.Resources))]
    [VisibleCondition("OptionsVisibility.IsTextModificationAvailable")]

    public SubtitleOptionsContent SubtitleOptionsContent { get; set; }



    [DisplayNameL(nameof(Resources.Resources.SubtitleOptions_SubtitleOptionsAppearance_Subtitle_Appearance), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptions_SubtitleOptionsAppearance_Modify_style_and_appearance_of_subtitles), typeof(Resources.Resources))]
    [VisibleCondition("OptionsVisibility.IsStyleModificationAvailable")]
    public SubtitleOptionsAppearance SubtitleOptionsAppearance { get; set; }



    [DisplayNameL(nameof(Resources.Resources.SubtitleOptions_SubtitleOptionsOcr_Graphical_Subtitles), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptions_SubtitleOptionsOcr_), typeof(Resources.Resources))]
    [VisibleCondition("OptionsVisibility.IsSubtitleOcrAvailable")]
    public SubtitleOptionsOcr SubtitleOptionsOcr { get; set; }

    [VisibleCondition(nameof(AllowAssToText), SimpleCondition.Never)]
    public bool AllowAssToText { get; set; }

    [DisplayNameL(nameof(Resources.Resources.SubtitleOptions_SubtitleOptionsClosedCaptions_Closed_Captions), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptions_SubtitleOptionsClosedCaptions_Options_for_EIA_607_EIA_708_captions_), typeof(Resources.Resources))]
    [VisibleCondition("OptionsVisibility.IsCloseCaptionSplitAvailable")]
    public SubtitleOptionsClosedCaptions SubtitleOptionsClosedCaptions { get; set; }

    /// <summary>
    /// Getter-only and built in the constructor. The group is shown only while censoring is enabled
    /// in the content group, and its inner status item adds the condition that OCR conversion is
    /// off.
    /// </summary>
    [DisplayNameL("")]
    [VisibleCondition("SubtitleOptionsContent.EnableCensoring")]
    public CensorWithoutOcrWarning CensorOcrWarning { get; }

    [DisplayNameL("")]
    [VisibleCondition("SubtitleOptionsContent.EnableCensoring")]
    public CensorWithCcClientDecoding CensorCcWarning { get; }


    public void SetTitle(string newTitle)
    {
    }

    /// <summary>
    /// Wraps one error-level status item so it can appear as its own editor group. The item's
    /// condition path points back into the sibling OCR settings.
    /// </summary>
    public sealed class CensorWithoutOcrWarning : EditableObjectBase
    {
        public CensorWithoutOcrWarning()
        {
            CensorOcrWarning = new StatusItem(Resources.Resources.CensorWithoutOcrWarning_CensorWithoutOcrWarning_Profanity_Filter__Should_be_used_with_OCR,
                Resources.Resources.CensorWithoutOcrWarning_CensorWithoutOcrWarning_To_enable_full_coverage_for_the_Profanity_filter_,
                ItemStatus.Error);
        }

        [VisibleCondition(".SubtitleOptionsOcr.EnableOcrConversion", SimpleCondition.IsFalse)]
        public StatusItem CensorOcrWarning { get; set; }

        public override string EditorTitle => null;
    }

    /// <summary>
    /// Mirrors CensorWithoutOcrWarning for closed captions; its status item is tied to
    /// DisableClientDecoding being false.
    /// </summary>
    public sealed class CensorWithCcClientDecoding : EditableObjectBase
    {
        public CensorWithCcClientDecoding()
        {
            CensorCcWarning = new StatusItem(Resources.Resources.CensorWithCcClientDecoding_CensorWithCcClientDecoding_Profanity_Filter__Should_disable_CC_Client_Decoding,
                Resources.Resources.CensorWithCcClientDecoding_CensorWithCcClientDecoding_To_enable_full_coverage_for_the_Profanity_filter__client_decoding_of_closed_captionsshould_be_disabled_,
                ItemStatus.Error);
        }

        [VisibleCondition(".SubtitleOptionsClosedCaptions.DisableClientDecoding", SimpleCondition.IsFalse)]
        public StatusItem CensorCcWarning { get; set; }

        public override string EditorTitle => null;
    }

    protected override void Validate(ValidationContext context)
    {
        // Groups whose ffmpeg filters are absent are not validated, so values left in an
        // unavailable group cannot block saving.
        if (OptionsVisibility.IsTextModificationAvailable)
        {
            this.ValidateChildGroup(context, nameof(SubtitleOptionsContent));
        }

        if (OptionsVisibility.IsStyleModificationAvailable)
        {
            this.ValidateChildGroup(context, nameof(SubtitleOptionsAppearance));
        }

        if (OptionsVisibility.IsSubtitleOcrAvailable)
        {
            this.ValidateChildGroup(context, nameof(SubtitleOptionsOcr));
        }

        // Closed captions have no capability check here and are always validated.
        this.ValidateChildGroup(context, nameof(SubtitleOptionsClosedCaptions));
    }
}
