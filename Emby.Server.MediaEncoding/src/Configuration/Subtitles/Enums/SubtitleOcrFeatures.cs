/*
 * Lists the text properties that OCR can try to recognise, each with a label from Resources. The
 * builder passes the chosen ones on as OcrConversionDemand.SelectedOcrFeatures, from
 * GetSelectedOcrFeatures. The lower-cased member name is the recognize flag, so Halign gives
 * halign.
 */
using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.Enums
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// The text properties OCR recognises; their lower-case names are graphicsub2text's recognize flags.
    /// </summary>
    public enum SubtitleOcrFeatures
    {
        [DescriptionL(nameof(Resources.SubtitleOcrFeatures_Halign_Horizontal_Alignment), typeof(Resources))]
        Halign,

        [DescriptionL(nameof(Resources.SubtitleOcrFeatures_Valign_Vertical_Alignment), typeof(Resources))]
        Valign,

        [DescriptionL(nameof(Resources.SubtitleOcrFeatures_Bold_Font_Bold), typeof(Resources))]
        Bold,

        [DescriptionL(nameof(Resources.SubtitleOcrFeatures_Italic_Font_Italic), typeof(Resources))]
        Italic,

        [DescriptionL(nameof(Resources.SubtitleOcrFeatures_Underline_Font_Underline), typeof(Resources))]
        Underline,

        [DescriptionL(nameof(Resources.SubtitleOcrFeatures_Font_Font_Name), typeof(Resources))]
        Font,

        /// <summary>
        /// This is spelled Fontsize and not FontSize so that lower-casing it gives the one word
        /// fontsize.
        /// </summary>
        [DescriptionL(nameof(Resources.SubtitleOcrFeatures_Fontsize_Font_Size), typeof(Resources))]
        Fontsize,

        [DescriptionL(nameof(Resources.SubtitleOcrFeatures_Color_Font_Color), typeof(Resources))]
        Color,

        /// <summary>
        /// Outlinecolor has the same spelling rule and lower-cases to outlinecolor.
        /// </summary>
        [DescriptionL(nameof(Resources.SubtitleOcrFeatures_Outlinecolor_Outline_Color), typeof(Resources))]
        Outlinecolor,
    }
}
