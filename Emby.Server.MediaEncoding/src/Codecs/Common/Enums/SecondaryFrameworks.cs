using System.ComponentModel;
using Emby.Server.MediaEncoding.Codecs.Common.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums;

/// <summary>
/// Lists the various secondary codec frameworks supported by this system.
/// </summary>
public enum SecondaryFrameworks
{
    /// <summary>
    /// Unknown Framework.
    /// </summary>
    [Details("Unknown")]
    [IdTag("???")]
    Unknown,

    /// <summary>
    /// Null/To Null/No Output.
    /// </summary>
    [Details(null)]
    [IdTag(null)]
    None,

    /// <summary>
    /// AMD AMF.
    /// </summary>
    [Description("AMD AMF")]
    [Details("AMD AMF")]
    [IdTag("amd")]
    AmdAmf,

    /// <summary>
    /// Android MediaCodec.
    /// </summary>
    [Description("Android MediaCodec")]
    [Details("MediaCodec")]
    [IdTag("amc")]
    MediaCodec,

    /// <summary>
    /// Nvidia NvEnc/NvDec (Hardware/GPU on AMD64).
    /// </summary>
    [Description("Nvidia NVENC/NVDEC")]
    [Details("NVENC/DEC")]
    [IdTag("nv")]
    NvEncDec,

    /// <summary>
    /// OMX H/W Accelerated Framework.
    /// </summary>
    [Description("OpenMAX OMX")]
    [Details("OpenMAX")]
    [IdTag("omx")]
    OpenMax,

    /// <summary>
    /// Intel Quick Sync (Hardware/GPU on AMD64).
    /// </summary>
    [Description("Intel Quick Sync")]
    [Details("QuickSync")]
    [IdTag("qsv")]
    QuickSync,

    /// <summary>
    /// VAAPI Framework.
    /// </summary>
    [Description("Video Acceleration API")]
    [Details("VAAPI")]
    [IdTag("vaa")]
    VaApi,

    /// <summary>
    /// V4L2 MFC Video Codec for Samsung Hardware SOC.
    /// </summary>
    [Description("V4L2 MFC")]
    [Details("V4L2")]
    [IdTag("v4l")]
    V4L2,

    /// <summary>
    /// Microsoft DirectX Video Acceleration.
    /// </summary>
    [Description("DirectX Video Acceleration DXVA2")]
    [Details("DXVA2")]
    [IdTag("dxva")]
    DxVa,

    /// <summary>
    /// DirectX 11 Video Acceleration (Windows Only).
    /// </summary>
    [Description("DirectX 11 Video Acceleration")]
    [Details("D3D11VA")]
    [IdTag("d3d11va")]
    D3d11va,

    /// <summary>
    /// macOS 10.14.2+ / iOS 13+ (Apple Silicon).
    /// </summary>
    [Description("VideoToolbox")]
    [Details("VidToolbox")]
    [IdTag("videotoolbox")]
    VideoToolbox
}
