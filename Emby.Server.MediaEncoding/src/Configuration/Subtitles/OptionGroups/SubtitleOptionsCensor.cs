/*
 * Holds the profanity-filter settings: how censored words are shown, the replacement character,
 * and where the word list comes from, either typed words or a chosen file. Only the input that
 * matches the selected source is shown and validated. The replacement character is checked
 * whatever the source.
 */
using System.Xml.Serialization;
using Emby.Server.MediaEncoding.Configuration.Subtitles.Enums;
using Emby.Web.GenericEdit;
using Emby.Web.GenericEdit.Common;
using Emby.Web.GenericEdit.Validation;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.OptionGroups;

public sealed class SubtitleOptionsCensor : EditableOptionsBase
{
    [XmlIgnore] public override string EditorTitle { get; } = null;

    [XmlIgnore] public override string EditorDescription { get; } = null;

    [DisplayNameL(nameof(Resources.Resources.SubtitleOptionsCensor_CensorMode_Censor_Mode), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptionsCensor_CensorMode_Choose_how_to_represent_censored_words), typeof(Resources.Resources))]
    public SubtitleCensorModes CensorMode { get; set; }


    /// <summary>
    /// Defaults to an asterisk. The one-character limit is also enforced by Validate, which
    /// additionally rejects whitespace.
    /// </summary>
    [DisplayNameL(nameof(Resources.Resources.SubtitleOptionsCensor_CensorChar_Replacement_Character), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptionsCensor_CensorChar_Enter_a_single_character_for_censoring), typeof(Resources.Resources))]
    [MaxLength(1)]
    public string CensorChar { get; set; } = "*";


    [DisplayNameL(nameof(Resources.Resources.SubtitleOptionsCensor_CensorSource_Word_List), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptionsCensor_CensorSource_Choose_the_source_of_words_to_be_censored), typeof(Resources.Resources))]
    public SubtitleCensorSources CensorSource { get; set; }


    /// <summary>
    /// Used only when CensorSource is CustomWords; capped at 1000 characters and edited in a
    /// four-line box.
    /// </summary>
    [DisplayNameL(nameof(Resources.Resources.SubtitleOptionsCensor_CensorWords_Censor_Words), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptionsCensor_CensorWords_Enter_words_to_be_censored_), typeof(Resources.Resources))]
    [VisibleCondition(nameof(CensorSource), ValueCondition.IsEqual, nameof(SubtitleCensorSources.CustomWords))]
    [MaxLength(1000)]
    [EditMultiline(4)]

    public string CensorWords { get; set; }


    /// <summary>
    /// Used only when CensorSource is LoadFile, and chosen through the editor's file picker.
    /// </summary>
    [DisplayNameL(nameof(Resources.Resources.SubtitleOptionsCensor_CensorFile_Word_List_from_File), typeof(Resources.Resources))]
    [DescriptionL(nameof(Resources.Resources.SubtitleOptionsCensor_CensorFile_Choose_a_text_file_containing_words__separated_by_semicolon), typeof(Resources.Resources))]
    [VisibleCondition(nameof(CensorSource), ValueCondition.IsEqual, nameof(SubtitleCensorSources.LoadFile))]
    [EditFilePicker]
    public string CensorFile { get; set; }

    protected override void Validate(ValidationContext context)
    {
        // Each source requires only its own input, so switching source leaves the other field's
        // value unchecked; any other source adds no error here.
        switch (CensorSource)
        {
            case SubtitleCensorSources.LoadFile:
                if (string.IsNullOrWhiteSpace(CensorFile))
                {
                    context.AddValidationError(nameof(CensorFile),
                        Resources.Resources.SubtitleOptionsCensor_Validate_Please_choose_a_file_containing_words_to_censor_);
                }

                break;
            case SubtitleCensorSources.CustomWords:
                if (string.IsNullOrWhiteSpace(CensorWords))
                {
                    context.AddValidationError(nameof(CensorWords),
                        Resources.Resources.SubtitleOptionsCensor_Validate_Please_enter_one_or_more_words_to_censor_);
                }

                break;
        }

        // Exactly one non-whitespace character passes. "*" passes, " " fails the whitespace test
        // and "ab" fails the length test. An error from this check and one from the source check
        // can both be reported in the same pass.
        if (string.IsNullOrWhiteSpace(CensorChar) || CensorChar.Length != 1)
        {
            context.AddValidationError(nameof(CensorChar),
                Resources.Resources.SubtitleOptionsCensor_Validate_Please_enter_a_single_replacement_character_for_censoring_);
        }
    }
}
