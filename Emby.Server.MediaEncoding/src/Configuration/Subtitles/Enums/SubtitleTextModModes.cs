/*
 * Lists the text modifications that can be applied to subtitle lines, each with a label from
 * Resources apart from NoMod. Each of the two text-modification slots in the options picks one of
 * these values.
 */
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.Enums
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// How subtitle text is modified; NoMod leaves it as it is.
    /// </summary>
    public enum SubtitleTextModModes
    {
        /// <summary>
        /// NoMod is 0 and has no label. SubtitleProcessingDemandsBuilder adds no TextModDemand for
        /// a slot set to NoMod, even when that slot is enabled.
        /// </summary>
        NoMod,

        [DescriptionL(nameof(Resources.SubtitleTextModModes_ToUpper_Change_to_upper_case), typeof(Resources))]
        ToUpper,

        [DescriptionL(nameof(Resources.SubtitleTextModModes_ToLower_Change_to_lower_case), typeof(Resources))]
        ToLower,

        [DescriptionL(nameof(Resources.SubtitleTextModModes_ReplaceChars_Replace_characters), typeof(Resources))]
        ReplaceChars,

        [DescriptionL(nameof(Resources.SubtitleTextModModes_RemoveChars_Remove_characters), typeof(Resources))]
        RemoveChars,

        [DescriptionL(nameof(Resources.SubtitleTextModModes_ReplaceWords_Replace_words), typeof(Resources))]
        ReplaceWords,

        [DescriptionL(nameof(Resources.SubtitleTextModModes_RemoveWords_Remove_words), typeof(Resources))]
        RemoveWords,
    }
}
