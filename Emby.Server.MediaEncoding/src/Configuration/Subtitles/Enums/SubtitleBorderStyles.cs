using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.Enums
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// The ASS BorderStyle value written for burned-in text subtitles (the number is written as it is).
    /// </summary>
    public enum SubtitleBorderStyles
    {
        [DescriptionL(nameof(Resources.SubtitleBorderStyles_NoBorder_No_Borders), typeof(Resources))]
        NoBorder = 0,

        [DescriptionL(nameof(Resources.SubtitleBorderStyles_OutlineOrShadow_Outline_or_Shadow), typeof(Resources))]
        OutlineOrShadow = 1,

        [DescriptionL(nameof(Resources.SubtitleBorderStyles_Style2_Style_2), typeof(Resources))]
        Style2 = 2,

        [DescriptionL(nameof(Resources.SubtitleBorderStyles_OpaqueBox_Opaque_Box), typeof(Resources))]
        OpaqueBox = 3,

        [DescriptionL(nameof(Resources.SubtitleBorderStyles_Style3_Style_3), typeof(Resources))]
        Style3 = 4,
    }
}
