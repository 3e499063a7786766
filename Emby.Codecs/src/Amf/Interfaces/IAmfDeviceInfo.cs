/*
 * Adds a D3D11 device flag to the shared codec device info.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.Amf.Interfaces;

public interface IAmfDeviceInfo : ICodecDeviceInfo
{
    bool IsD3D11Device
    {
        get;
    }
}
