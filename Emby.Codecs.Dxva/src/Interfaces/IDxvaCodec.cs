namespace Emby.Codecs.Dxva.Interfaces;

/// <summary>
/// A DXVA2 or D3D11VA decoder with the codec info its detection found.
/// </summary>
public interface IDxvaCodec
{
    IDxvaCodecInfo DxvaCodecInfo { get; }
}
