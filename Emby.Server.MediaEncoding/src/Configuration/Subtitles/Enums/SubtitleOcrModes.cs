using MediaBrowser.Model.LocalizationAttributes;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles.Enums
{
    using Resources = Emby.Resources.Resources;

    /// <summary>
    /// The recognition model of OCR (graphicsub2text ocr_mode: 0 classic, 1 LSTM).
    /// </summary>
    public enum SubtitleOcrModes
    {
        [DescriptionL(nameof(Resources.SubtitleOcrModes_Default_Default__Recommended_), typeof(Resources))]
        Default,

        [DescriptionL(nameof(Resources.SubtitleOcrModes_Lstm_LSTM__Slower_), typeof(Resources))]
        Lstm,
    }
}
