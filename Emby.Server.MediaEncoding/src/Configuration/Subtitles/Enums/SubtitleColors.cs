/*
 * Lists the colours that subtitle text can be forced to, each with a label from Resources and a
 * Color attribute holding its "#RRGGBB" code. The numbers are implicit, White 0 through Pink 10,
 * so adding a member in the middle shifts the number of every member after it.
 */
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.Enums
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// The colours that burned-in text subtitles can be forced to; the Color attribute holds "#RRGGBB".
    /// </summary>
    public enum SubtitleColors
    {
        /// <summary>
        /// White is 0, so default(SubtitleColors) is white.
        /// </summary>
        [DescriptionL(nameof(Resources.SubtitleColors_White_White), typeof(Resources))]
        [Color("#FFFFFF")]
        White,

        [DescriptionL(nameof(Resources.SubtitleColors_Black_Black), typeof(Resources))]
        [Color("#000000")]
        Black,

        [DescriptionL(nameof(Resources.SubtitleColors_Red_Red), typeof(Resources))]
        [Color("#FF0000")]
        Red,

        /// <summary>
        /// Green is #008000, half-intensity green. Lime, just below, is the full-intensity #00FF00.
        /// </summary>
        [DescriptionL(nameof(Resources.SubtitleColors_Green_Green), typeof(Resources))]
        [Color("#008000")]
        Green,

        [DescriptionL(nameof(Resources.SubtitleColors_Lime_Lime), typeof(Resources))]
        [Color("#00FF00")]
        Lime,

        [DescriptionL(nameof(Resources.SubtitleColors_Blue_Blue), typeof(Resources))]
        [Color("#0000FF")]
        Blue,

        [DescriptionL(nameof(Resources.SubtitleColors_Yellow_Yellow), typeof(Resources))]
        [Color("#FFFF00")]
        Yellow,

        [DescriptionL(nameof(Resources.SubtitleColors_Cyan_Cyan), typeof(Resources))]
        [Color("#00FFFF")]
        Cyan,

        [DescriptionL(nameof(Resources.SubtitleColors_Magenta_Magenta), typeof(Resources))]
        [Color("#FF00FF")]
        Magenta,

        /// <summary>
        /// Orange and Pink are mixes (#FFA500, #FFC0CB), while the members above use only 00, 80 or
        /// FF per channel.
        /// </summary>
        [DescriptionL(nameof(Resources.SubtitleColors_Orange_Orange), typeof(Resources))]
        [Color("#FFA500")]
        Orange,

        [DescriptionL(nameof(Resources.SubtitleColors_Pink_Pink), typeof(Resources))]
        [Color("#FFC0CB")]
        Pink,
    }
}
