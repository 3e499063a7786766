/*
 * Device info for QuickSync, including activity and D3D11 device flags.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.QuickSync.Interfaces;

public interface IQsvDeviceInfo : ICodecDeviceInfo
{
    bool IsActive { get; }
    bool IsD3D11Device { get; }
}
