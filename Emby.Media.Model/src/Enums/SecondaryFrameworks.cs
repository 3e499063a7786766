/*
 * Enumerates hardware video acceleration frameworks. Each one is tagged with a short IdTag token,
 * a longer Description and a compact Details label. Unknown and None are distinct members: Unknown
 * is 0, so a default value reads as unknown, and it carries the placeholder tag ???. None passes
 * null for both its IdTag and its Details.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

public enum SecondaryFrameworks
{
    [IdTag("???")]
    [Details("Unknown")]
    Unknown = 0,

    /// <summary>
    /// The cast fixes the type of the null argument as string.
    /// </summary>
    [IdTag(null)]
    [Details((string)null)]
    None = 1,

    [IdTag("amd")]
    [Description("AMD AMF")]
    [Details("AMD AMF")]
    AmdAmf = 2,

    /// <summary>
    /// The tag amc differs from the Details text, MediaCodec, so the tag and the label cannot be
    /// derived from each other.
    /// </summary>
    [IdTag("amc")]
    [Description("Android MediaCodec")]
    [Details("MediaCodec")]
    MediaCodec = 3,

    [IdTag("nv")]
    [Description("Nvidia NVENC/NVDEC")]
    [Details("NVENC/DEC")]
    NvEncDec = 4,

    [IdTag("omx")]
    [Description("OpenMAX OMX")]
    [Details("OpenMAX")]
    OpenMax = 5,

    [IdTag("qsv")]
    [Description("Intel Quick Sync")]
    [Details("QuickSync")]
    QuickSync = 6,

    [IdTag("vaa")]
    [Description("Video Acceleration API")]
    [Details("VAAPI")]
    VaApi = 7,

    [IdTag("v4l")]
    [Description("V4L2 MFC")]
    [Details("V4L2")]
    V4L2 = 8,

    [IdTag("dxva")]
    [Description("DirectX Video Acceleration DXVA2")]
    [Details("DXVA2")]
    DxVa = 9,

    [IdTag("d3d11va")]
    [Description("DirectX 11 Video Acceleration")]
    [Details("D3D11VA")]
    D3d11va = 10,

    /// <summary>
    /// IdTag values vary in length, from three letters up to twelve for videotoolbox, so they are
    /// not a fixed-width field.
    /// </summary>
    [IdTag("videotoolbox")]
    [Description("VideoToolbox")]
    [Details("VidToolbox")]
    VideoToolbox = 11,

    [IdTag("mmal")]
    [Description("Multi-Media Abstraction Layer")]
    [Details("MMAL")]
    Mmal = 12,

    [IdTag("vulkan")]
    [Description("Vulkan")]
    [Details("Vulkan")]
    Vulkan = 13,

    [IdTag("d3d12va")]
    [Description("DirectX 12 Video Acceleration")]
    [Details("D3D12VA")]
    D3d12va = 14,

    [IdTag("ohcodec")]
    [Description("OpenHarmony Codec")]
    [Details("OHCodec")]
    OhCodec = 15,

    [IdTag("rkmpp")]
    [Description("Rockchip MPP")]
    [Details("RKMPP")]
    RkMpp = 16,

    /// <summary>
    /// Its IdTag is upper-case DRM, while every other lettered tag is lower-case.
    /// </summary>
    [IdTag("DRM")]
    [Description("DRM")]
    [Details("DRM")]
    Drm = 17,

    [IdTag("opencl")]
    [Description("OpenCL")]
    [Details("OpenCL")]
    OpenCL = 18,
}
