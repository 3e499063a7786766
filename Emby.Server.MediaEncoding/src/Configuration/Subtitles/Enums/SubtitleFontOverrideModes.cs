/*
 * Lists the font choices for burned-in subtitle text, each with a label from Resources. The
 * numbers are implicit: NoOverride 0, ForceNoto 1, Custom 2.
 */
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.Enums
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// Which font burned-in text subtitles are drawn with.
    /// </summary>
    public enum SubtitleFontOverrideModes
    {
        /// <summary>
        /// Being 0, this is the default value, and it keeps the subtitle's own font.
        /// </summary>
        [DescriptionL(nameof(Resources.SubtitleFontOverrideModes_NoOverride_None), typeof(Resources))]
        NoOverride,

        [DescriptionL(nameof(Resources.SubtitleFontOverrideModes_ForceNoto__Noto_Sans___included_with_Emby_), typeof(Resources))]
        ForceNoto,

        [DescriptionL(nameof(Resources.SubtitleFontOverrideModes_Custom_Custom_Font), typeof(Resources))]
        Custom,
    }
}
