using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.Dxva.Interfaces;

/// <summary>
/// A display adapter that DXVA2 or D3D11VA decoders run on.
/// </summary>
public interface IDxvaDeviceInfo : ICodecDeviceInfo
{
    int DeviceId { get; }
}
