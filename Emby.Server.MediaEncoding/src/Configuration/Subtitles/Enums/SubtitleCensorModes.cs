/*
 * Lists the ways a censored word can be masked, each tied by DescriptionL to a label in Resources.
 * The numbers are implicit: KeepFirstLast 0, KeepFirst 1, All 2.
 */
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.Enums
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// Which characters of a censored word are replaced.
    /// </summary>
    public enum SubtitleCensorModes
    {
        /// <summary>
        /// Being 0, this is what default(SubtitleCensorModes) gives.
        /// </summary>
        [DescriptionL(nameof(Resources.SubtitleCensorModes_KeepFirstLast_Censor_all_but_first_and_last_char), typeof(Resources))]
        KeepFirstLast,

        [DescriptionL(nameof(Resources.SubtitleCensorModes_KeepFirst_Censor_all_but_first_char), typeof(Resources))]
        KeepFirst,

        [DescriptionL(nameof(Resources.SubtitleCensorModes_All_Censor_all_chars), typeof(Resources))]
        All,
    }
}
