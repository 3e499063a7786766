using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

/// <summary>
/// Media containers, as the server names them (the probe's format names and file extensions are
/// aliases). The first alias, where there is one, is the name of ffmpeg's demuxer.
/// </summary>
public enum MediaContainers
{
    Unknown = 0,

    [Aliases("matroska", "mkv", "webm", "matroska,webm", "mk3d", "mka")]
    Matroska,

    [Aliases("mpegts", "ts", "m2ts", "mts", "tp", "trp", "mpeg")]
    Mpeg,

    [Aliases("mov", "mp4", "m4v", "m4a", "3gp", "3g2", "mj2", "mov,mp4,m4a,3gp,3g2,mj2")]
    QuickTime,

    [Aliases("mpegps", "mpg", "vob", "ps", "dvd")]
    MpegPs,

    [Aliases("avi")]
    Avi,

    [Aliases("asf", "wmv", "wma", "dvr-ms")]
    Asf,

    [Aliases("flv")]
    Flv,

    [Aliases("ogg", "ogv", "oga", "ogm")]
    Ogg,

    [Aliases("wtv")]
    Wtv,

    [Aliases("mp3")]
    Mp3,

    [Aliases("flac")]
    Flac,

    [Aliases("aac")]
    Aac,

    [Aliases("wav")]
    Wav,

    M4b,
    M4ab,
    Ast,
    Imx,
    Avs,
    Chromaprint,
    G722,
    Codec2,
    Codec2Raw,
    Alaw,
    Mulaw,
    MJpeg,
    MJpega,
    Hddvd,
    Mpeg1Video,
    Mpeg2Video,
    H261,
    H263,
    H26L,
    Swf,
    Ass,
    Ssa,
    Ifv,
    LiveFlv,
    Vc1,
    Vc1Test,
    Gif,
    Psp,
    Webp,
}
