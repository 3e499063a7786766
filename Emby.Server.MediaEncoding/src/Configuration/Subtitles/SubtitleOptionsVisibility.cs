/*
 * Derives which subtitle option groups can be offered from the filters and decoders the current
 * ffmpeg reports. All flags are computed once in the constructor.
 */
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Diagnostics;

namespace Emby.Server.MediaEncoding.Configuration.Subtitles;

public sealed class SubtitleOptionsVisibility
{
    public SubtitleOptionsVisibility(IFfmpegManager ffmpegManager)
    {
        ShowAdvanced = true;
        var videoFilters = ffmpegManager.FfmpegCapabilities.VideoFilters;
        var subtitleFilters = ffmpegManager.FfmpegCapabilities.SubtitleFilters;
        var subtitleDecoders = ffmpegManager.FfmpegCapabilities.SubtitleDecoders;

        IsSubtitleOcrAvailable = subtitleFilters.ContainsKey("graphicsub2text");
        // Both the cc_dec decoder and the splitcc video filter must be present; for example,
        // cc_dec alone leaves the flag false.
        IsCloseCaptionSplitAvailable = subtitleDecoders.ContainsKey("cc_dec") && videoFilters.ContainsKey("splitcc");

        // Likewise, textmod without censor leaves text modification unavailable.
        IsTextModificationAvailable = subtitleFilters.ContainsKey("textmod") && subtitleFilters.ContainsKey("censor");
        IsStyleModificationAvailable = subtitleFilters.ContainsKey("stripstyles");
    }

    public bool ShowAdvanced { get; set; }

    public bool IsSubtitleOcrAvailable { get; }
    public bool IsCloseCaptionSplitAvailable { get; }
    public bool IsTextModificationAvailable { get; }
    public bool IsStyleModificationAvailable { get; }
}
