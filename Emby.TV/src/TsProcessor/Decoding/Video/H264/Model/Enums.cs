namespace Emby.TV.TsProcessor.Decoding.Video.H264.Model;

/// <summary>
/// Values are H.264 profile_idc codes and must keep these numbers. They are not listed in numeric
/// order: 244 comes before 118 and 128.
/// </summary>
public enum ProfileIdc
{
    NO_PROFILE = 0,
    FREXT_CAVLC444 = 44,     // YUV 4:4:4/14 "CAVLC 4:4:4"
    BASELINE = 66,           // YUV 4:2:0/8  "Baseline"
    MAIN = 77,               // YUV 4:2:0/8  "Main"
    SVC_HIGH = 83,           // YUV 4:2:0/8  "Scalable High"
    SVC_HIGH_INTRA = 86,     // YUV 4:2:0/8  "Scalable High Intra"
    EXTENDED = 88,           // YUV 4:2:0/8  "Extended"
    FREXT_HP = 100,          // YUV 4:2:0/8  "High"
    FREXT_Hi10P = 110,       // YUV 4:2:0/10 "High 10"
    FREXT_Hi422 = 122,       // YUV 4:2:2/10 "High 4:2:2"
    FREXT_Hi444 = 244,       // YUV 4:4:4/14 "High 4:4:4"
    MVC_HIGH = 118,          // YUV 4:2:0/8  "Multiview High"
    STEREO_HIGH = 128,       // YUV 4:2:0/8  "Stereo High"
}

/// <summary>
/// Defines the chroma formats.
/// </summary>
public enum ChromaFormat
{
    /// <summary>
    /// Unknown chroma format.
    /// </summary>
    CF_UNKNOWN = -1,

    /// <summary>
    /// Black and white image.
    /// </summary>
    YUV400 = 0,

    /// <summary>
    /// 4:2:0 (12 bits per pixel) YCbCr format.
    /// </summary>
    YUV420 = 1,

    /// <summary>
    /// 4:2:2 (16 bits per pixels) YCbCr format.
    /// </summary>
    YUV422 = 2,

    /// <summary>
    /// 4:4:4 (24 bits per pixel) YCbCr format.
    /// </summary>
    YUV444 = 3,
}

public enum PixelFormat
{
    PF_UNKNOWN = -1,   // Unknown pixel format.
    UYVY = 0,          // 4:2:2 UYVY YCbCr format.
    YUY2 = 1,          // 4:2:2 YUY2 YCbCr format.
    /// <summary>
    /// YUYV and YUY2 share the value 1, so turning 1 back into a name can yield either.
    /// </summary>
    YUYV = 1,          // 4:2:2 YUYV YCbCr format. -> same as YUY2
    YVYU = 2,          // 4:2:2 YVYU YCbCr format.
    BGR = 3,           // 8-8-8 (24 bpp) BGR format.
    V210 = 4           // 10-bit YCbCr 4:2:2.
}
