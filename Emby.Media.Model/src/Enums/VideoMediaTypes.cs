/*
 * Numbers the video codecs the media model knows, from Unknown at 0 through 112 in an unbroken
 * run, then two members at 1000 and 1001 that carry no attributes. Each codec member pairs its id
 * with a Description and, where given, MIME types and alternative names. Values are set
 * explicitly, so reordering the members leaves every number unchanged.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

/// <summary>
/// Video codec media types, named by the ffmpeg codec ids (lower case), like <see cref="AudioMediaTypes" />.
/// Unknown is 0, so an unset value reads as Unknown. Other common names are aliases.
/// </summary>
public enum VideoMediaTypes
{
    [Description("Unknown video media type")]
    Unknown = 0,

    /// <summary>
    /// avc1 is the MP4 sample entry name and x264 an encoder name, so both are listed as names for
    /// h264 even though neither is an ffmpeg codec id.
    /// </summary>
    [MimeTypes("video/avc")] [Description("H.264 / AVC / MPEG-4 AVC / MPEG-4 part 10")] [Aliases("avc", "avc1", "x264")]
    h264 = 1,

    /// <summary>
    /// hvc1 and hev1 are the two MP4 sample entry names for HEVC; h265 and x265 are listed too, so
    /// a name of either form stands for hevc.
    /// </summary>
    [MimeTypes("video/hevc")] [Description("H.265 / HEVC (High Efficiency Video Coding)")] [Aliases("h265", "hvc1", "hev1", "x265")]
    hevc = 2,

    /// <summary>
    /// av01 is the four-character code AV1 gets in MP4, as vp09 is for VP9 below.
    /// </summary>
    [MimeTypes("video/av01")] [Description("Alliance for Open Media AV1")] [Aliases("av01")]
    av1 = 3,

    [MimeTypes("video/x-vnd.on2.vp8")] [Description("On2 VP8")]
    vp8 = 4,

    [MimeTypes("video/x-vnd.on2.vp9")] [Description("Google VP9")] [Aliases("vp09")]
    vp9 = 5,

    /// <summary>
    /// vvc has no MimeTypes entry, unlike the other major codecs above it.
    /// </summary>
    [Description("H.266 / VVC (Versatile Video Coding)")] [Aliases("h266")]
    vvc = 6,

    /// <summary>
    /// wvc1 is both the alias here and the tail of the MIME type.
    /// </summary>
    [MimeTypes("video/wvc1")] [Description("SMPTE VC-1")] [Aliases("wvc1")]
    vc1 = 7,

    /// <summary>
    /// vc1image and wmv3image are the image variants of the Windows Media Video 9 family, with ids
    /// of their own apart from vc1 and wmv3 and no aliases.
    /// </summary>
    [Description("Windows Media Video 9 Image v2")]
    vc1image = 8,

    [Description("Windows Media Video 7")]
    wmv1 = 9,

    [Description("Windows Media Video 8")]
    wmv2 = 10,

    [Description("Windows Media Video 9")]
    wmv3 = 11,

    [Description("Windows Media Video 9 Image")]
    wmv3image = 12,

    /// <summary>
    /// mpeg1 and mpeg2 are shorter names for the ffmpeg ids mpeg1video and mpeg2video.
    /// </summary>
    [MimeTypes("video/mpeg")] [Description("MPEG-1 video")] [Aliases("mpeg1")]
    mpeg1video = 13,

    [MimeTypes("video/mpeg2")] [Description("MPEG-2 video")] [Aliases("mpeg2")]
    mpeg2video = 14,

    /// <summary>
    /// xvid and divx are names of MPEG-4 part 2 encoders, listed so that either stands for mpeg4.
    /// </summary>
    [MimeTypes("video/mp4v-es")] [Description("MPEG-4 part 2")] [Aliases("mp4v", "xvid", "divx")]
    mpeg4 = 15,

    [Description("MPEG-4 part 2 Microsoft variant version 1")]
    msmpeg4v1 = 16,

    [Description("MPEG-4 part 2 Microsoft variant version 2")]
    msmpeg4v2 = 17,

    /// <summary>
    /// The bare name msmpeg4 is given to version 3 only, not to versions 1 or 2.
    /// </summary>
    [Description("MPEG-4 part 2 Microsoft variant version 3")] [Aliases("msmpeg4", "div3")]
    msmpeg4v3 = 18,

    [Description("H.261")]
    h261 = 19,

    /// <summary>
    /// The description of h263 also names H.263+, which has its own member h263p below; only h263
    /// carries the video/3gpp MIME type.
    /// </summary>
    [MimeTypes("video/3gpp")] [Description("H.263 / H.263-1996, H.263+ / H.263-1998 / H.263 version 2")]
    h263 = 20,

    [Description("Intel H.263")]
    h263i = 21,

    [Description("H.263+ / H.263-1998 / H.263 version 2")]
    h263p = 22,

    /// <summary>
    /// The name flv is an alias here for the codec and also an alias of MediaContainers.Flv for the
    /// container, so the same string appears in both enums.
    /// </summary>
    [Description("FLV / Sorenson Spark / Sorenson H.263 (Flash Video)")] [Aliases("flv")]
    flv1 = 23,

    [Description("Sorenson Vector Quantizer 1")]
    svq1 = 24,

    [Description("Sorenson Vector Quantizer 3")]
    svq3 = 25,

    [MimeTypes("video/theora")] [Description("Theora")]
    theora = 26,

    [Description("On2 VP3")]
    vp3 = 27,

    [Description("On2 VP4")]
    vp4 = 28,

    [Description("On2 VP5")]
    vp5 = 29,

    [Description("On2 VP6")]
    vp6 = 30,

    [Description("On2 VP6 (Flash version, with alpha channel)")]
    vp6a = 31,

    [Description("On2 VP6 (Flash version)")]
    vp6f = 32,

    [Description("On2 VP7")]
    vp7 = 33,

    [Description("RealVideo 1.0")]
    rv10 = 34,

    [Description("RealVideo 2.0")]
    rv20 = 35,

    [Description("RealVideo 3.0")]
    rv30 = 36,

    [Description("RealVideo 4.0")]
    rv40 = 37,

    [Description("Chinese AVS (Audio Video Standard) (AVS1-P2, JiZhun profile)")]
    cavs = 38,

    [Description("AVS2-P2/IEEE1857.4")]
    avs2 = 39,

    [Description("AVS3-P2/IEEE1857.10")]
    avs3 = 40,

    [Description("Dirac")]
    dirac = 41,

    [Description("VC3/DNxHD")]
    dnxhd = 42,

    [Description("Apple ProRes (iCodec Pro)")]
    prores = 43,

    [Description("Apple ProRes RAW")]
    prores_raw = 44,

    /// <summary>
    /// dv is the short name for the ffmpeg id dvvideo.
    /// </summary>
    [Description("DV (Digital Video)")] [Aliases("dv")]
    dvvideo = 45,

    [MimeTypes("video/x-motion-jpeg")] [Description("Motion JPEG")]
    mjpeg = 46,

    [Description("Apple MJPEG-B")]
    mjpegb = 47,

    [Description("JPEG 2000")]
    jpeg2000 = 48,

    [Description("JPEG-LS")]
    jpegls = 49,

    [Description("Lossless JPEG")]
    ljpeg = 50,

    /// <summary>
    /// Where they have one, the still-image codecs from png to jpegxl use image/ MIME types, not
    /// video/ ones.
    /// </summary>
    [MimeTypes("image/png")] [Description("PNG (Portable Network Graphics) image")]
    png = 51,

    [MimeTypes("image/apng")] [Description("APNG (Animated Portable Network Graphics) image")]
    apng = 52,

    [MimeTypes("image/gif")] [Description("CompuServe GIF (Graphics Interchange Format)")]
    gif = 53,

    [MimeTypes("image/webp")] [Description("WebP")]
    webp = 54,

    [MimeTypes("image/bmp")] [Description("BMP (Windows and OS/2 bitmap)")]
    bmp = 55,

    [MimeTypes("image/tiff")] [Description("TIFF image")]
    tiff = 56,

    [Description("Truevision Targa image")]
    targa = 57,

    [Description("OpenEXR image")]
    exr = 58,

    [Description("HDR (Radiance RGBE format) image")]
    hdr = 59,

    [MimeTypes("image/jxl")] [Description("JPEG XL")]
    jpegxl = 60,

    [Description("FITS (Flexible Image Transport System)")]
    fits = 61,

    [Description("QOI (Quite OK Image)")]
    qoi = 62,

    [Description("FFmpeg video codec #1")]
    ffv1 = 63,

    [Description("Huffyuv FFmpeg variant")]
    ffvhuff = 64,

    [Description("HuffYUV")]
    huffyuv = 65,

    [Description("Ut Video")]
    utvideo = 66,

    [Description("MagicYUV video")]
    magicyuv = 67,

    [Description("GoPro CineForm HD")]
    cfhd = 68,

    [Description("Vidvox Hap")]
    hap = 69,

    [Description("Cinepak")]
    cinepak = 70,

    [Description("Microsoft Video 1")]
    msvideo1 = 71,

    [Description("Microsoft RLE")]
    msrle = 72,

    [Description("QuickTime Animation (RLE) video")]
    qtrle = 73,

    [Description("QuickTime video (RPZA)")]
    rpza = 74,

    [Description("QuickTime Graphics (SMC)")]
    smc = 75,

    [Description("Intel Indeo 2")]
    indeo2 = 76,

    [Description("Intel Indeo 3")]
    indeo3 = 77,

    [Description("Intel Indeo Video Interactive 4")]
    indeo4 = 78,

    [Description("Intel Indeo Video Interactive 5")]
    indeo5 = 79,

    /// <summary>
    /// camtasia is the ffmpeg id for this codec, and its FourCC tscc is the alias.
    /// </summary>
    [Description("TechSmith Screen Capture Codec")] [Aliases("tscc")]
    camtasia = 80,

    [Description("MS Screen 1")]
    mss1 = 81,

    [Description("MS Windows Media Video V9 Screen")]
    mss2 = 82,

    [Description("Flash Screen Video v1")]
    flashsv = 83,

    [Description("Flash Screen Video v2")]
    flashsv2 = 84,

    [Description("Snow")]
    snow = 85,

    [Description("Multicolor charset for Commodore 64")]
    a64_multi = 86,

    [Description("Multicolor charset for Commodore 64, extended with 5th color (colram)")]
    a64_multi5 = 87,

    [Description("AMV Video")]
    amv = 88,

    [Description("id RoQ video")]
    roq = 89,

    [Description("Electronic Arts CMV video")]
    eacmv = 90,

    [Description("Filmstrip")]
    filmstrip = 91,

    [Description("Bink video")]
    binkvideo = 92,

    [Description("Smacker video")]
    smackvideo = 93,

    [Description("Uncompressed 4:2:2 10-bit")]
    v210 = 94,

    [Description("Uncompressed 4:4:4 10-bit")]
    v410 = 95,

    [Description("Uncompressed YUV 4:1:1 12-bit")]
    y41p = 96,

    [Description("Uncompressed packed 4:2:0")]
    yuv4 = 97,

    [Description("Uncompressed RGB 10-bit")]
    r210 = 98,

    /// <summary>
    /// raw is the alias of rawvideo.
    /// </summary>
    [Description("raw video")] [Aliases("raw")]
    rawvideo = 99,

    /// <summary>
    /// As its description says, wrapped_avframe carries decoded frames inside packets rather than
    /// compressed data.
    /// </summary>
    [Description("AVFrame to AVPacket passthrough")]
    wrapped_avframe = 100,

    [Description("MS Expression Encoder Screen")]
    mts2 = 101,

    [Description("Resolume DXV")]
    dxv = 102,

    [Description("MobiClip Video")]
    mobiclip = 103,

    [Description("VMware Screen Codec / VMware Video")]
    vmnc = 104,

    [Description("Zip Motion Blocks Video")]
    zmbv = 105,

    [Description("LCL (LossLess Codec Library) ZLIB")]
    zlib = 106,

    [Description("LCL (LossLess Codec Library) MSZH")]
    mszh = 107,

    [Description("Canopus HQ/HQA")]
    hq_hqa = 108,

    [Description("Canopus HQX")]
    hqx = 109,

    [Description("Canopus Lossless Codec")]
    cllc = 110,

    [Description("Lagarith lossless")]
    lagarith = 111,

    /// <summary>
    /// loco at 112 is the last codec id; a new codec can take any number from 113 up to 999 without
    /// running into Copy.
    /// </summary>
    [Description("LOCO")]
    loco = 112,

    /// <summary>
    /// Copy and Stream stand apart at 1000 and 1001 and carry none of the attributes the codec
    /// members have.
    /// </summary>
    Copy = 1000,

    Stream = 1001,
}
