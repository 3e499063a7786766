/*
 * Enumerates subtitle codecs by lowercase, underscore-separated codec names. Every member except
 * Unknown is marked lossless and has a description. Some members also carry a short alias, a MIME
 * type, or an IsGraphic mark for bitmap-based formats.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

public enum SubtitleMediaTypes
{
    /// <summary>
    /// Unknown is the only member without a Compression attribute. Because it is 0, it is also the
    /// default value.
    /// </summary>
    [Description("Unknown subtitle media type")]
    Unknown = 0,

    [Compression(CompressionKinds.LossLess)] [Description("ASS (Advanced SSA) subtitles")]
    ass = 1,

    /// <summary>
    /// Four members carry IsGraphic: DVB, DVD, PGS and XSUB; the rest carry no such mark. The
    /// dvbsub alias gives a shorter name alongside the enum name.
    /// </summary>
    [Compression(CompressionKinds.LossLess)] [IsGraphic] [Description("DVB subtitles")] [Aliases("dvbsub")]
    dvb_subtitle = 2,

    [Compression(CompressionKinds.LossLess)] [Description("DVB teletext")]
    dvb_teletext = 3,

    /// <summary>
    /// The dvdsub alias follows the same pattern as dvbsub and pgssub, trimming the longer codec
    /// name.
    /// </summary>
    [Compression(CompressionKinds.LossLess)] [IsGraphic] [Description("DVD subtitles")] [Aliases("dvdsub")]
    dvd_subtitle = 4,

    [Compression(CompressionKinds.LossLess)] [Description("EIA-608 closed captions")]
    eia_608 = 5,

    [Compression(CompressionKinds.LossLess)] [IsGraphic] [Description("HDMV PGS subtitles")] [Aliases("pgssub")]
    hdmv_pgs_subtitle = 6,

    [Compression(CompressionKinds.LossLess)] [Description("HDMV Text subtitles")]
    hdmv_text_subtitle = 7,

    [Compression(CompressionKinds.LossLess)] [Description("JACOsub subtitles")]
    jacosub = 8,

    [Compression(CompressionKinds.LossLess)] [Description("MicroDVD subtitles")]
    microdvd = 9,

    [Compression(CompressionKinds.LossLess)] [Description("MOV text subtitles")]
    mov_text = 10,

    [Compression(CompressionKinds.LossLess)] [Description("MPL2 subtitles")]
    mpl2 = 11,

    [Compression(CompressionKinds.LossLess)] [Description("PJS subtitles")]
    pjs = 12,

    [Compression(CompressionKinds.LossLess)] [Description("RealText subtitles")]
    realtext = 13,

    [Compression(CompressionKinds.LossLess)] [Description("SAMI subtitles")]
    sami = 14,

    /// <summary>
    /// srt and subrip share the description SubRip subtitles, but only srt carries the
    /// application/x-subrip MIME type.
    /// </summary>
    [MimeTypes("application/x-subrip")] [Compression(CompressionKinds.LossLess)] [Description("SubRip subtitles")]
    srt = 15,

    [Compression(CompressionKinds.LossLess)] [Description("SSA (SubStation Alpha) subtitle")]
    ssa = 16,

    [Compression(CompressionKinds.LossLess)] [Description("Spruce subtitle format")]
    stl = 17,

    [Compression(CompressionKinds.LossLess)] [Description("SubRip subtitles")]
    subrip = 18,

    [Compression(CompressionKinds.LossLess)] [Description("SubViewer subtitles")]
    subviewer = 19,

    [Compression(CompressionKinds.LossLess)] [Description("SubViewer v1 subtitles")]
    subviewer1 = 20,

    /// <summary>
    /// This lowercase text member is separate from the Text member of SubtitleFormats; the two
    /// enums are not linked.
    /// </summary>
    [Compression(CompressionKinds.LossLess)] [Description("raw UTF-8 text subtitles")]
    text = 21,

    [Compression(CompressionKinds.LossLess)] [Description("VPlayer subtitles")]
    vplayer = 22,

    /// <summary>
    /// The vtt alias and the text/vtt MIME type sit on webvtt. It and srt are the only members with
    /// a MIME type.
    /// </summary>
    [MimeTypes("text/vtt")] [Compression(CompressionKinds.LossLess)] [Description("WebVTT subtitles")] [Aliases("vtt")]
    webvtt = 23,

    [Compression(CompressionKinds.LossLess)] [IsGraphic] [Description("XSUB subtitles")]
    xsub = 24,

    [Compression(CompressionKinds.LossLess)] [Description("Timed Text Metadata")]
    ttml = 25,

    [Compression(CompressionKinds.LossLess)] [Description("ARIB STD-B24 caption")]
    arib_caption = 26,

    [Compression(CompressionKinds.LossLess)] [Description("IVTV VBI captions")]
    ivtv_vbi = 27
}
