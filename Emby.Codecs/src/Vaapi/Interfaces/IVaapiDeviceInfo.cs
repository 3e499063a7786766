/*
 * Device info for VAAPI, adding only an activity flag.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.Vaapi.Interfaces;

public interface IVaapiDeviceInfo : ICodecDeviceInfo
{
    bool IsActive { get; }
}
