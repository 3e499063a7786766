/*
 * Holds the settings for one subtitle text modification in the generic options editor: a mode plus
 * input strings for removing or replacing characters or words. VisibleCondition attributes tie
 * each input to one mode, so the editor shows only the inputs that mode uses. The Validate
 * override checks the same pairing and reports problems per property through the
 * ValidationContext. Replacement inputs must match their source, by character length for
 * characters and by semicolon item count for words.
 */
using System.Xml.Serialization;
using Emby.Resources;
using Emby.Server.MediaEncoding.Configuration.Subtitles.Enums;
using Emby.Web.GenericEdit;
using Emby.Web.GenericEdit.Validation;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.OptionGroups
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// Settings for one subtitle text modification. Only the fields of the selected TextModMode are
    /// shown and validated, and the other fields keep their values unchecked.
    /// </summary>
    public sealed class SubtitleOptionsTextMod : EditableOptionsBase
    {
        /// <summary>
        /// Gets the title of the editor.
        /// </summary>
        [XmlIgnore]
        public override string EditorTitle => Resources.SubtitleOptionsContent_SubtitleOptionsContent_Text_Modification;

        /// <summary>
        /// Gets the description text for the editor.
        /// </summary>
        [XmlIgnore]
        public override string EditorDescription => Resources.SubtitleOptionsTextMod_TextModMode_Choose_one_of_the_available_modes_for_text_modification;

        /// <summary>
        /// Every VisibleCondition below compares against this property through nameof, so renaming
        /// it keeps those conditions in step.
        /// </summary>
        [DisplayNameL(nameof(Resources.SubtitleOptionsTextMod_TextModMode_Modification_Mode), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsTextMod_TextModMode_Choose_one_of_the_available_modes_for_text_modification), typeof(Resources))]
        public SubtitleTextModModes TextModMode { get; set; }

        /// <summary>
        /// Validation rejects only null, empty or all-whitespace text here; any other characters,
        /// including repeated ones, pass.
        /// </summary>
        [DisplayNameL(nameof(Resources.SubtitleOptionsTextMod_RemoveChars_Characters_to_Remove), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsTextMod_RemoveChars_Enter_one_or_more_characters_to_remove), typeof(Resources))]
        [VisibleCondition(nameof(TextModMode), ValueCondition.IsEqual, SubtitleTextModModes.RemoveChars)]
        public string? RemoveChars { get; set; }

        /// <summary>
        /// Paired with ReplacementChars by length in UTF-16 chars: "ab" with "xy" passes
        /// validation, while "ab" with "x" fails.
        /// </summary>
        [DisplayNameL(nameof(Resources.SubtitleOptionsTextMod_ReplaceChars_Characters_to_Replace), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsTextMod_ReplaceChars_Enter_one_or_more_characters_to_replace), typeof(Resources))]
        [VisibleCondition(nameof(TextModMode), ValueCondition.IsEqual, SubtitleTextModModes.ReplaceChars)]
        public string? ReplaceChars { get; set; }

        /// <summary>
        /// Checked only once ReplaceChars has text, and a whitespace-only value fails even when its
        /// length matches.
        /// </summary>
        [DisplayNameL(nameof(Resources.SubtitleOptionsTextMod_ReplacementChars_Replacement_Characters), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsTextMod_ReplacementChars_Enter_the_same_number_), typeof(Resources))]
        [VisibleCondition(nameof(TextModMode), ValueCondition.IsEqual, SubtitleTextModModes.ReplaceChars)]
        public string? ReplacementChars { get; set; }

        /// <summary>
        /// Shown as a four-line text box, and validation checks only that some non-whitespace text
        /// is present, not how it is separated.
        /// </summary>
        [DisplayNameL(nameof(Resources.SubtitleOptionsTextMod_RemoveWords_Words_to_Remove), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsTextMod_RemoveWords_Enter_one_or_more_words_to_remove__separated_by_semicolon), typeof(Resources))]
        [VisibleCondition(nameof(TextModMode), ValueCondition.IsEqual, SubtitleTextModModes.RemoveWords)]
        [EditMultiline(4)]
        public string? RemoveWords { get; set; }

        /// <summary>
        /// Its semicolon-separated item count sets how many items ReplacementWords must have.
        /// </summary>
        [DisplayNameL(nameof(Resources.SubtitleOptionsTextMod_ReplaceWords_Words_to_Replace), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsTextMod_ReplaceWords_Enter_one_or_more_words_to_replace__separated_by_semicolon), typeof(Resources))]
        [VisibleCondition(nameof(TextModMode), ValueCondition.IsEqual, SubtitleTextModModes.ReplaceWords)]
        [EditMultiline(4)]
        public string? ReplaceWords { get; set; }

        /// <summary>
        /// Compared with ReplaceWords by item count only, so "cat;dog" with "kitten;puppy" passes
        /// and "cat;dog" with "kitten" fails.
        /// </summary>
        [DisplayNameL(nameof(Resources.SubtitleOptionsTextMod_ReplacementWords_Replacement_Words), typeof(Resources))]
        [DescriptionL(nameof(Resources.SubtitleOptionsTextMod_ReplacementWords_Enter_the_same_number_of_words_), typeof(Resources))]
        [VisibleCondition(nameof(TextModMode), ValueCondition.IsEqual, SubtitleTextModModes.ReplaceWords)]
        [EditMultiline(4)]
        public string? ReplacementWords { get; set; }

        /// <summary>
        /// Errors are added to the context rather than thrown, and each call adds at most one, on
        /// the first field that fails for the current mode. A mode value not listed in the switch
        /// adds none.
        /// </summary>
        protected override void Validate(ValidationContext context)
        {
            // NoMod, ToUpper and ToLower need no input. Each of the other modes checks only its
            // own fields.
            switch (TextModMode)
            {
                case SubtitleTextModModes.NoMod:
                case SubtitleTextModModes.ToUpper:
                case SubtitleTextModModes.ToLower:
                    break;
                case SubtitleTextModModes.RemoveChars:
                    // Whitespace-only input counts as empty, so a mode meant to strip spaces
                    // cannot be saved with only spaces entered.
                    if (string.IsNullOrWhiteSpace(RemoveChars))
                    {
                        context.AddValidationError(nameof(RemoveChars), Resources.SubtitleOptionsTextMod_Validate_Please_enter_one_or_more_characters_to_remove_);
                    }

                    break;
                case SubtitleTextModModes.ReplaceChars:
                    if (string.IsNullOrWhiteSpace(ReplaceChars))
                    {
                        context.AddValidationError(nameof(ReplaceChars), Resources.SubtitleOptionsTextMod_Validate_Please_enter_one_or_more_characters_to_replace_);
                    }
                    else if (string.IsNullOrWhiteSpace(ReplacementChars) || ReplacementChars!.Length != ReplaceChars!.Length)
                    {
                        // The whitespace test runs before the length test, so "ab" with "  " is
                        // rejected even though both lengths are 2.
                        context.AddValidationError(nameof(ReplacementChars), Resources.SubtitleOptionsTextMod_Validate_Please_enter_an_equal_number_of_replacement_characters_);
                    }

                    break;
                case SubtitleTextModModes.RemoveWords:
                    if (string.IsNullOrWhiteSpace(RemoveWords))
                    {
                        context.AddValidationError(nameof(RemoveWords), Resources.SubtitleOptionsTextMod_Validate_Please_enter_one_or_more_words_to_remove_);
                    }

                    break;
                case SubtitleTextModModes.ReplaceWords:
                    if (string.IsNullOrWhiteSpace(ReplaceWords))
                    {
                        // When this fails, ReplacementWords is not checked at all, so the user
                        // sees only this one error.
                        context.AddValidationError(nameof(ReplaceWords), Resources.SubtitleOptionsTextMod_Validate_Please_enter_one_or_more_words_to_replace__separated_by_semicolon_);
                    }
                    else
                    {
                        // Items are counted by splitting on semicolons, and empty items count too. So
                        // "a;;b" is three items and needs three replacement items.
                        int replaceItems = ReplaceWords!.Split(';').Length;
                        // Splitting the replacement the same way, a trailing semicolon adds an
                        // empty item: "a;b" against "x;y;" is 2 against 3 and fails.
                        if (string.IsNullOrWhiteSpace(ReplacementWords) || ReplacementWords!.Split(';').Length != replaceItems)
                        {
                            context.AddValidationError(nameof(ReplacementWords), Resources.SubtitleOptionsTextMod_Validate_Please_enter_an_equal_number_of_replacement_words__separated_by_semicolon_);
                        }
                    }

                    break;
            }
        }
    }
}
