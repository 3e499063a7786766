using System.ComponentModel;
using Emby.Server.MediaEncoding.Codecs.Common.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums;

/// <summary>
/// Define the various subtitle media types.
/// </summary>
public enum SubtitleMediaTypes
{
    /// <summary>
    /// Unknown subtitle codec.
    /// </summary>
    Unknown,

    /// <summary>
    /// ASS (Advanced SSA) subtitle.
    /// </summary>
    [Description("ASS (Advanced SSA) subtitle")]
    [Compression(CompressionKinds.LossLess)]
    ass,

    /// <summary>
    /// DVB subtitles.
    /// </summary>
    [Description("DVB subtitles")]
    [Compression(CompressionKinds.LossLess)]
    dvb_subtitle,

    /// <summary>
    /// DVB teletext.
    /// </summary>
    [Description("DVB teletext")]
    [Compression(CompressionKinds.LossLess)]
    dvb_teletext,

    /// <summary>
    /// DVD subtitles.
    /// </summary>
    [Description("DVD subtitles")]
    [Compression(CompressionKinds.LossLess)]
    dvd_subtitle,

    /// <summary>
    /// EIA-608 closed captions.
    /// </summary>
    [Description("EIA-608 closed captions")]
    [Compression(CompressionKinds.LossLess)]
    eia_608,

    /// <summary>
    /// HDMV Presentation Graphic Stream subtitles.
    /// </summary>
    [Description("HDMV Presentation Graphic Stream subtitles")]
    [Compression(CompressionKinds.LossLess)]
    hdmv_pgs_subtitle,

    /// <summary>
    /// HDMV Text subtitle.
    /// </summary>
    [Description("HDMV Text subtitle")]
    [Compression(CompressionKinds.LossLess)]
    hdmv_text_subtitle,

    /// <summary>
    /// JACOsub subtitle.
    /// </summary>
    [Description("JACOsub subtitle")]
    [Compression(CompressionKinds.LossLess)]
    jacosub,

    /// <summary>
    /// MicroDVD subtitle.
    /// </summary>
    [Description("MicroDVD subtitle")]
    [Compression(CompressionKinds.LossLess)]
    microdvd,

    /// <summary>
    /// MOV text.
    /// </summary>
    [Description("MOV text")]
    [Compression(CompressionKinds.LossLess)]
    mov_text,

    /// <summary>
    /// MPL2 subtitle.
    /// </summary>
    [Description("MPL2 subtitle")]
    [Compression(CompressionKinds.LossLess)]
    mpl2,

    /// <summary>
    /// PJS (Phoenix Japanimation Society) subtitle.
    /// </summary>
    [Description("PJS (Phoenix Japanimation Society) subtitle")]
    [Compression(CompressionKinds.LossLess)]
    pjs,

    /// <summary>
    /// RealText subtitle.
    /// </summary>
    [Description("RealText subtitle")]
    [Compression(CompressionKinds.LossLess)]
    realtext,

    /// <summary>
    /// SAMI subtitle.
    /// </summary>
    [Description("SAMI subtitle")]
    [Compression(CompressionKinds.LossLess)]
    sami,

    /// <summary>
    /// SubRip subtitle with embedded timing.
    /// </summary>
    [Description("SubRip subtitle with embedded timing")]
    [MimeTypes("application/x-subrip")]
    [Compression(CompressionKinds.LossLess)]
    srt,

    /// <summary>
    /// SSA (SubStation Alpha) subtitle.
    /// </summary>
    [Description("SSA (SubStation Alpha) subtitle")]
    [Compression(CompressionKinds.LossLess)]
    ssa,

    /// <summary>
    /// Spruce subtitle format.
    /// </summary>
    [Description("Spruce subtitle format")]
    [Compression(CompressionKinds.LossLess)]
    stl,

    /// <summary>
    /// SubRip subtitle.
    /// </summary>
    [Description("SubRip subtitle")]
    [Compression(CompressionKinds.LossLess)]
    subrip,

    /// <summary>
    /// SubViewer subtitle.
    /// </summary>
    [Description("SubViewer subtitle")]
    [Compression(CompressionKinds.LossLess)]
    subviewer,

    /// <summary>
    /// SubViewer v1 subtitle.
    /// </summary>
    [Description("SubViewer v1 subtitle")]
    [Compression(CompressionKinds.LossLess)]
    subviewer1,

    /// <summary>
    /// raw UTF-8 text.
    /// </summary>
    [Description("raw UTF-8 text")]
    [Compression(CompressionKinds.LossLess)]
    text,

    /// <summary>
    /// VPlayer subtitle.
    /// </summary>
    [Description("VPlayer subtitle")]
    [Compression(CompressionKinds.LossLess)]
    vplayer,

    /// <summary>
    /// WebVTT subtitle.
    /// </summary>
    [Description("WebVTT subtitle")]
    [MimeTypes("text/vtt")]
    [Compression(CompressionKinds.LossLess)]
    webvtt,

    /// <summary>
    /// XSUB.
    /// </summary>
    [Description("XSUB")]
    [Compression(CompressionKinds.LossLess)]
    xsub
}
