/*
 * Only None is numbered. The rest count from 1 (VDPAU) to 15 (RKMPP), so inserting a member
 * renumbers every member after it.
 */
namespace Emby.Media.Model.Enums
{
    public enum HardwareContexts
    {
        None = 0,
        VDPAU,
        CUDA,
        VAAPI,
        DXVA2,
        QSV,
        VIDEOTOOLBOX,
        D3D11VA,
        DRM,
        OPENCL,
        MEDIACODEC,
        VULKAN,
        D3D12VA,
        AMF,
        OHCODEC,
        RKMPP
    }
}
