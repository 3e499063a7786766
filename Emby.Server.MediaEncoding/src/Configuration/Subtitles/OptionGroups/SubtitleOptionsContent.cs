/*
 * Groups the subtitle content settings for the editor: speaker-name display, two text
 * modifications and a profanity filter. Each feature has a boolean that, through VisibleCondition,
 * also decides whether its dependent fields are shown. The constructor builds the nested option
 * groups and the caption headers up front, so they are never null when the editor renders or when
 * validation runs. Validate then checks each nested group only while its toggle is on, so settings
 * inside disabled features never block saving.
 */
using System.Xml.Serialization;
using Emby.Web.GenericEdit;
using Emby.Web.GenericEdit.Elements;
using Emby.Web.GenericEdit.Validation;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.OptionGroups;

using Resources = Emby.Resources.Resources;

public sealed class SubtitleOptionsContent : EditableOptionsBase
{
    public SubtitleOptionsContent()
    {
        OptionsTextMod1 = new SubtitleOptionsTextMod();
        OptionsTextMod2 = new SubtitleOptionsTextMod();
        OptionsCensor = new SubtitleOptionsCensor();

        LabelSpeakerName = new CaptionItem(Resources.SubtitleOptionsContent_SubtitleOptionsContent_Display_Speaker_Names);
        LabelTextMod1 = new CaptionItem(Resources.SubtitleOptionsContent_SubtitleOptionsContent_Text_Modification);
        // The second modification gets a caption of a single space rather than a localized title,
        // so it shows as a blank header; the header is hidden unless EnableTextMod1 is true.
        LabelTextMod2 = new CaptionItem(" ");
        LabelCensor = new CaptionItem(Resources.SubtitleOptionsContent_SubtitleOptionsContent_Profanity_Filter);
    }

    /// <summary>
    /// Getter-only and excluded from XML serialization; nothing in this class assigns it.
    /// </summary>
    [XmlIgnore] public override string EditorTitle { get; }

    [XmlIgnore] public override string EditorDescription { get; }

    public CaptionItem LabelSpeakerName { get; }
    
    [DisplayNameL("SubtitleOptionsContent_EnableSpeakerName_Enable_Speaker_Name_Display", typeof(Resources))]
    [DescriptionL("SubtitleOptionsContent_EnableSpeakerName_Subtitles_of_type_ASS_SSA_often_", typeof(Resources))]
    public bool EnableSpeakerName { get; set; }
    
    [DisplayNameL("SubtitleOptionsContent_SpeakerPrefixMode_Speaker_Prefix_Type", typeof(Resources))]
    [DescriptionL("SubtitleOptionsContent_SpeakerPrefixMode_Choose_a_format_for_prefixing_subtitle_lines_with_the_speaker_name", typeof(Resources))]
    [VisibleCondition(nameof(EnableSpeakerName), SimpleCondition.IsTrue)]
    public Enums.SubtitleSpeakerPrefixMode SpeakerPrefixMode { get; set; }

    public CaptionItem LabelTextMod1 { get; }

    [DisplayNameL("SubtitleOptionsContent_EnableTextMod1_Enable_Text_Modification", typeof(Resources))]
    [DescriptionL("SubtitleOptionsContent_EnableTextMod1_Allows_to_modify_subtitle_text_content_in_a_number_of_different_ways", typeof(Resources))]
    public bool EnableTextMod1 { get; set; }

    [DisplayNameL("")]
    [VisibleCondition(nameof(EnableTextMod1), SimpleCondition.IsTrue)]
    public SubtitleOptionsTextMod OptionsTextMod1 { get; set; }

    [VisibleCondition(nameof(EnableTextMod1), SimpleCondition.IsTrue)]
    public CaptionItem LabelTextMod2 { get; }

    [DisplayNameL("SubtitleOptionsContent_EnableTextMod2_Enable_additional_Text_Modification", typeof(Resources))]
    [DescriptionL("SubtitleOptionsContent_EnableTextMod2_Configure_an_additional_modification", typeof(Resources))]
    public bool EnableTextMod2 { get; set; }

    /// <summary>
    /// The additional modification's fields depend only on EnableTextMod2, not on EnableTextMod1,
    /// and the empty display name leaves the nested group without a label of its own.
    /// </summary>
    [DisplayNameL("")]
    [VisibleCondition(nameof(EnableTextMod2), SimpleCondition.IsTrue)]
    public SubtitleOptionsTextMod OptionsTextMod2 { get; set; }

    public CaptionItem LabelCensor { get; }

    [DisplayNameL("SubtitleOptionsContent_EnableCensoring_Enable_Profanity_Filter", typeof(Resources))]
    [DescriptionL("SubtitleOptionsContent_EnableCensoring_Allows_to_obfuscate_words_appearing_in_subtitles", typeof(Resources))]
    public bool EnableCensoring { get; set; }

    [DisplayNameL("")]
    [VisibleCondition(nameof(EnableCensoring), SimpleCondition.IsTrue)]
    public SubtitleOptionsCensor OptionsCensor { get; set; }

    /// <summary>
    /// Hands the checks to each enabled child group by its property name; a disabled group is
    /// skipped, so invalid values left in it produce no errors.
    /// </summary>
    protected override void Validate(ValidationContext context)
    {
        if (EnableTextMod1)
        {
            ValidateChildGroup(context, nameof(OptionsTextMod1));
        }
        if (EnableTextMod2)
        {
            ValidateChildGroup(context, nameof(OptionsTextMod2));
        }

        if (EnableCensoring)
        {
            ValidateChildGroup(context, nameof(OptionsCensor));
        }
    }
}
