namespace Emby.Ffmpeg.Model.Enums
{
    /// <summary>
    /// The hardware device types (AV_HWDEVICE_TYPE_*) a codec can run on.
    /// </summary>
    public enum HardwareDevice
    {
        None = 0,
        Vdpau = 1,
        Cuda = 2,
        Vaapi = 3,
        Dxva2 = 4,
        Qsv = 5,
        VideoToolbox = 6,
        D3D11VA = 7,
        Drm = 8,
        OpenCL = 9,
        MediaCodec = 10,
        Vulkan = 11,
        V4l2m2m = 12,
    }
}
