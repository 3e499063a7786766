/*
 * Lists the ways a subtitle line can be prefixed with its speaker's name, each with a label from
 * Resources. SubtitleProcessingDemandsBuilder copies the chosen value into ShowSpeakerDemand.
 */
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.Enums
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// How a subtitle line is prefixed with its speaker's name.
    /// </summary>
    public enum SubtitleSpeakerPrefixMode
    {
        /// <summary>
        /// SquareBrackets is 0, so default(SubtitleSpeakerPrefixMode) picks it.
        /// </summary>
        [DescriptionL(nameof(Resources.SubtitleSpeakerPrefixMode_SquareBrackets_Square_Brackets___speaker__text), typeof(Resources))]
        SquareBrackets,

        [DescriptionL(nameof(Resources.SubtitleSpeakerPrefixMode_RoundBrackets_Square_Brackets___speaker__text), typeof(Resources))]
        RoundBrackets,

        [DescriptionL(nameof(Resources.SubtitleSpeakerPrefixMode_Colon_Colon__speaker__text), typeof(Resources))]
        Colon,

        /// <summary>
        /// Plain is 3. Its label puts the speaker straight before the text, with no brackets or
        /// colon.
        /// </summary>
        [DescriptionL(nameof(Resources.SubtitleSpeakerPrefixMode_Plain_Plain__speaker_text), typeof(Resources))]
        Plain,
    }
}
