/*
 * Lists where the censor words are taken from, each with a label from Resources. The numbers are
 * implicit, from BuiltIn 0 to LoadFile 2.
 */
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.Enums
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// Where the words to censor come from.
    /// </summary>
    public enum SubtitleCensorSources
    {
        /// <summary>
        /// BuiltIn is 0 and so the default value. SubtitleProcessingDemandsBuilder puts the path of
        /// censorwords_en.txt into every CensorDemand, whichever source is chosen.
        /// </summary>
        [DescriptionL(nameof(Resources.SubtitleCensorSources_BuiltIn_Default_Built_In_Word_List__English_), typeof(Resources))]
        BuiltIn,

        [DescriptionL(nameof(Resources.SubtitleCensorSources_CustomWords_Enter_Words__for_testing_), typeof(Resources))]
        CustomWords,

        [DescriptionL(nameof(Resources.SubtitleCensorSources_LoadFile_Load_From_File), typeof(Resources))]
        LoadFile,
    }
}
