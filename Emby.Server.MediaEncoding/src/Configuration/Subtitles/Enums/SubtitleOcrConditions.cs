/*
 * Lists when graphical subtitles go through OCR, each with a label from Resources. The numbers are
 * implicit: Always 0, SelectedAndUnknownLanguages 1, OnlySelectedAndKnownLanguages 2.
 */
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.Enums
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// When graphical subtitles are converted to text by OCR.
    /// </summary>
    public enum SubtitleOcrConditions
    {
        /// <summary>
        /// Always is 0, so it is the default value.
        /// </summary>
        [DescriptionL(nameof(Resources.SubtitleOcrConditions_Always_Always__Default_when_unmatched_or_unknown), typeof(Resources))]
        Always,

        [DescriptionL(nameof(Resources.SubtitleOcrConditions_SelectedAndUnknownLanguages_Selected_Languages__Default_when_unknown), typeof(Resources))]
        SelectedAndUnknownLanguages,

        /// <summary>
        /// This is the narrowest of the three, since a stream with no known language does not
        /// qualify.
        /// </summary>
        [DescriptionL(nameof(Resources.SubtitleOcrConditions_OnlySelectedAndKnownLanguages_Only_when_language_is_known_and_selected), typeof(Resources))]
        OnlySelectedAndKnownLanguages,
    }
}
